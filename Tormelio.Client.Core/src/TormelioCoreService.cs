/*
 * Core service that takes ITormelioStrings instead of plain core strings and exposes them through
 * a typed Strings property.
 */
using System;
using Solritro.Client.Core;

namespace Tormelio.Client.Core
{
    public class TormelioCoreService : CoreService
    {
        public TormelioCoreService(IMsgBox msgBox, IMsgLog log, ITormelioStrings strings)
            : base(msgBox, log, strings)
        {
        }
        
        // Prevent use of base constructors
        private TormelioCoreService(IMsgBox msgBox, IMsgLog log, ICoreStrings strings) : base(msgBox, log, strings)
        {
            throw new InvalidOperationException();
        }

        public new ITormelioStrings Strings
        {
            get
            {
                // This cast holds only while base.Strings returns the ITormelioStrings given to
                // the public constructor.
                return (ITormelioStrings)base.Strings;
            }
        }
    }
}
