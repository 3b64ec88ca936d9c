/*
 * Persistent XPO record for one contact: person, phone, email and fax, each set through
 * SetPropertyValue so the session sees the change. A new contact gets no default values, and
 * RecordInfo shows person, phone and email but not fax.
 */
using System;
using DevExpress.Xpo;

namespace Tormelio.Data.Types {
    public class ContactInfo : TormelioObject {
        private string contactPerson;
        private string phone;
        private string email;
        private string fax;

        public ContactInfo(DevExpress.Xpo.Session session, bool applyDefaults) : base(session, applyDefaults) { }
        /// <summary>
        /// The session-only form, which XPO uses when it loads a stored record, never applies
        /// defaults.
        /// </summary>
        private ContactInfo(DevExpress.Xpo.Session session) : base(session, false) { }

        public override void ApplyDefaultValues() {
        }

        public override string RecordInfo {
            // Null parts format as empty text, so a contact with only phone 123 shows ", 123, ".
            get { return String.Format("{0}, {1}, {2}", ContactPerson, Phone, Email); }
        }

        public string ContactPerson {
            get { return contactPerson; }
            set { SetPropertyValue<string>("ContactPerson", ref contactPerson, value); }
        }
        public string Phone {
            get { return phone; }
            set { SetPropertyValue<string>("Phone", ref phone, value); }
        }
        public string Email {
            get { return email; }
            set { SetPropertyValue<string>("Email", ref email, value); }
        }
        public string Fax {
            get { return fax; }
            set { SetPropertyValue<string>("Fax", ref fax, value); }
        }
    }
}
