/*
 * Holds the application-wide settings record (application name, a main-form button flag and the
 * database version) and reads it back from the database. GetCurrent returns the first stored
 * record and throws when none exists. GetDatabaseVersion wraps GetCurrent in its own short-lived
 * default session, so callers without a session can read the version.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Solritro.Data.Core;

namespace Tormelio.Data.Types
{
    public class Configuration: TormelioObject, IConfiguration, IDomainObject
    {
        private string applicationName;
        private bool _ShowAllDocumentsButtonInMainForm;
        private int databaseVersion;

        public Configuration(Session session, bool applyDefaults)
            : base(session, applyDefaults) { }

        private Configuration(Session session)
			: base(session, false) {
		}

        public override void ApplyDefaultValues()
        {
        }

        public override string RecordInfo
        {
            get
            {
                return ApplicationName;
            }
        }

        public String ApplicationName
        {
            get { return applicationName; }
            set { SetPropertyValue("ApplicationName", ref applicationName, value); }
        }

        public bool ShowAllDocumentsButtonInMainForm
        {
            get
            {
                return _ShowAllDocumentsButtonInMainForm;
            }
            set
            {
                SetPropertyValue<bool>("ShowAllDocumentsButtonInMainForm", ref _ShowAllDocumentsButtonInMainForm, value);
            }
        }

        /// <summary>
        /// XPO's NullValue(0) stores 0 as NULL and reads NULL back as 0, so a record with no
        /// version reads as 0.
        /// </summary>
        [NullValue(0)]
        public int DatabaseVersion
        {
            get { return databaseVersion; }
            set { SetPropertyValue("DatabaseVersion", ref databaseVersion, value); }
        }

        /// <summary>
        /// Runs a count query and then fetches the first record. The fixed message is what the user
        /// sees when the table is empty. When several records exist, the database decides which one
        /// comes first.
        /// </summary>
        public static Configuration GetCurrent(Session session)
        {
            var settings = from configuration in new XPQuery<Configuration>(session) select configuration;
            if (settings.Count() == 0)
                throw new Exception("Configuration record not found in database. Please contact developer or restore database from backup.");
            return settings.First();
        }

        public static int GetDatabaseVersion()
        {
            using (Session session = new Session())
            {
                return GetCurrent(session).DatabaseVersion;
            }
        }

        int IDomainObject.Oid
        {
            get { return base.Oid; }
        }
    }
}
