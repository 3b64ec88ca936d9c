/*
 * Lists the value kinds a PropertyTemplate can declare in its Type.
 */
using System;
using System.Linq;

namespace Tormelio.Data.Types
{
    public enum PropertyType
    {
        String,
        Lookup,
        Date,
        Decimal,
        Int,
    }
}
