/*
 * Stores a persisted record with a name, a type, registration and VAT numbers, a web URL, a
 * comment, an enabled flag and an entry date. Each record also owns an aggregated Address and
 * ContactInfo, created with defaults for new records. The static DefaultType is shared
 * process-wide and pre-fills Type on new records. A cached LINQ count gives the number of
 * Documents linked to this record. Two static helpers return the distinct non-null Type and Name
 * values among enabled records, each in its own short-lived Session.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

namespace Tormelio.Data.Types {
    public class Side : TormelioObject {
        private string name;
        private string type;
        private string registrationNumber;
        private string vatNumber;
        private string webUrl;
        private string comment;
        private bool enabled;
        private DateTime entryDate;
        private int? documentsCount = null;

        public Side(DevExpress.Xpo.Session session, bool applyDefaults) : base(session, applyDefaults) { }
        private Side(DevExpress.Xpo.Session session) : base(session, false) { }
        
        /// <summary>
        /// Static, so one value applies to every session. Null or empty leaves Type unset on new
        /// records.
        /// </summary>
        public static string DefaultType { get; set; }

        public override void ApplyDefaultValues() {
            if(!string.IsNullOrEmpty(DefaultType))
                Type = DefaultType;

            // The child objects are created in the same session with defaults applied, so they are
            // saved together with this record.
            Address = new Address(Session, true);
            PrimaryContactInfo = new ContactInfo(Session, true);
            EntryDate = DateTime.Today;
            Enabled = true;
        }

        public override string RecordInfo { get { return Name; } }

        public string Name {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }
        public string Type {
            get { return type; }
            set { SetPropertyValue<string>("Type", ref type, value); }
        }
        public string RegistrationNumber {
            get { return registrationNumber; }
            set { SetPropertyValue<string>("RegistrationNumber", ref registrationNumber, value); }
        }
        public string VatNumber {
            get { return vatNumber; }
            set { SetPropertyValue<string>("VatNumber", ref vatNumber, value); }
        }
        public string WebUrl {
            get { return webUrl; }
            set { SetPropertyValue<string>("WebUrl", ref webUrl, value); }
        }

        /// <summary>
        /// Public fields rather than properties. Aggregated makes the Address part of this record,
        /// so it is saved and deleted along with it.
        /// </summary>
        [DevExpress.Xpo.Aggregated]
        public Address Address;
        [DevExpress.Xpo.Aggregated]
        public ContactInfo PrimaryContactInfo;

        public string Comment {
            get { return comment; }
            set { SetPropertyValue<string>("Comment", ref comment, value); }
        }
        [DevExpress.Xpo.Indexed(Unique = false)]
        public bool Enabled {
            get { return enabled; }
            set { SetPropertyValue<bool>("Enabled", ref enabled, value); }
        }
        public DateTime EntryDate {
            get { return entryDate; }
            set { SetPropertyValue<DateTime>("EntryDate", ref entryDate, value); }
        }

        /// <summary>
        /// Private association, used only so that Document's Side reference has a matching end
        /// here.
        /// </summary>
        [DevExpress.Xpo.Association("Side-Document")]
        XPCollection<Document> Documents { get { return GetCollection<Document>("Documents"); }}

        [DevExpress.Xpo.NonPersistent]
        public int DocumentsCountFromLinqQuery {
            get {
                // An Oid of -1 returns 0 without querying or caching, so a later read with a real
                // Oid still runs the count.
                if (Oid != -1)
                {
                    if (!documentsCount.HasValue)
                        documentsCount = new XPQuery<Document>(Session).Where(r => r.Side.Oid == Oid).Count();
                    return documentsCount.Value;
                }
                return 0;
            }
        }

        public static string[] GetUniqueRegistrationTypeList() {
            string[] storedResultSet;
            // A parameterless Session uses XPO's default data layer. ToArray must run inside the
            // using block, because the query only executes when it is enumerated.
            using(var uow = new DevExpress.Xpo.Session()) {
                var types = new DevExpress.Xpo.XPQuery<Side>(uow)
                           .Where(p => p.Type != null && p.Enabled == true)
                           .GroupBy(p => p.Type)
                           .Select(grouped => grouped.Key);

                storedResultSet = types.ToArray();
            }
            return storedResultSet;
        }

        public static string[] GetUniqueSideNameList() {
            string[] storedResultSet;
            using (var uow = new DevExpress.Xpo.Session())
            {
                // Same pattern as the type list, but over Name, giving the distinct names of
                // enabled records.
                var names = new DevExpress.Xpo.XPQuery<Side>(uow)
                           .Where(p => p.Name != null && p.Enabled == true)
                           .GroupBy(p => p.Name)
                           .Select(grouped => grouped.Key);

                storedResultSet = names.ToArray();
            }
            return storedResultSet;
        }

    }
}
