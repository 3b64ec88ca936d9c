/*
 * Common contract of domain records: an integer key and member setting by name.
 */
namespace Solritro.Data.Core
{
    public interface IDomainObject
    {
        int Oid { get; }

        void SetMemberValue(string memberName, object value);
    }
}
