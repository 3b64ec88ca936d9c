/*
 * Stores one event logged against a document. The document is held by its integer Oid in a column
 * named "Document", not as an object reference. Each event keeps a template key and text,
 * printable text with a separate "De" variant, a comment, and the entry user and time.
 * UpdateDocumentInfo copies the document's code and name into _DocumentCode and _DocumentName
 * through a direct SQL query. RecordInfo and PrintableTextLocalized decide which stored text is
 * shown.
 */
using System;
using DevExpress.Xpo;

namespace Tormelio.Data.Types {
    public class DocumentEvent : TormelioObject {
        private int documentOid;
        private Int64 eventTemplateOid;
        private string templateText;
        private string printableText;
        private string printableTextDe;
        private string eventComment;
        private User entryUser;
        private DateTime entryDate;
        private string _documentName;
        private string _documentCode;

        public DocumentEvent(DevExpress.Xpo.Session session, bool applyDefaults)
            : base(session, applyDefaults) {
        }
        private DocumentEvent(DevExpress.Xpo.Session session)
            : base(session, false) {
        }
        public override void ApplyDefaultValues() {
            EntryUser = User.GetDefault(Session);
            EntryDate = DateTime.Now;
        }

        public override string RecordInfo {
            get {
                try {
                    // The non-greedy "<.*?>" removes each tag-like span, so "<b>Sent</b> to X"
                    // becomes "Sent to X". A null PrintableText makes Regex.Replace throw, and the
                    // catch falls back to TemplateText.
                    return System.Text.RegularExpressions.Regex.Replace(PrintableText, "<.*?>", string.Empty);
                } catch { /* do nothing */ }
                return TemplateText;
            }
        }

        /// <summary>
        /// Plain int mapped to the "Document" column, with no association, so loading an event
        /// never loads its document.
        /// </summary>
        [DevExpress.Xpo.Persistent("Document")]
        [DevExpress.Xpo.Indexed(Unique = false)]
        public int DocumentOid {
            get {
                return documentOid;
            }
            set {
                SetPropertyValue("DocumentOid", ref documentOid, value);
            }
        }
        public Int64 EventTemplateKey {
            get {
                return eventTemplateOid;
            }
            set {
                SetPropertyValue("EventTemplateKey", ref eventTemplateOid, value);
            }
        }
        /// <summary>
        /// Non-unique index: many events can share the same template text.
        /// </summary>
        [DevExpress.Xpo.Indexed(Unique = false)]
        public string TemplateText {
            get { return templateText; }
            set { SetPropertyValue<string>("TemplateText", ref templateText, value); }
        }
        public string PrintableText {
            get { return printableText; }
            set { SetPropertyValue<string>("PrintableText", ref printableText, value); }
        }
        public string PrintableTextDe {
            get { return printableTextDe; }
            set { SetPropertyValue<string>("PrintableTextDe", ref printableTextDe, value); }
        }
        public string EventComment {
            get { return eventComment; }
            set { SetPropertyValue<string>("EventComment", ref eventComment, value); }
        }

        [DevExpress.Xpo.Association("User-DocumentEvent")]
        [DevExpress.Xpo.Indexed(Unique = false)]
        public User EntryUser {
            get {
                return entryUser;
            }
            set { SetPropertyValue("EntryUser", ref entryUser, value); }
        }
        [DevExpress.Xpo.Indexed(Unique = false)]
        public DateTime EntryDate {
            get {
                return entryDate;
            }
            set { SetPropertyValue("EntryDate", ref entryDate, value); }
        }

        public string _DocumentName {
            get { return _documentName; }
            set { SetPropertyValue<string>("_DocumentName", ref _documentName, value); }
        }
        public string _DocumentCode {
            get { return _documentCode; }
            set { SetPropertyValue<string>("_DocumentCode", ref _documentCode, value); }
        }
        /// <summary>
        /// Cache for EntryTime, not stored in the database.
        /// </summary>
        [DevExpress.Xpo.NonPersistent]
        DateTime? entryTime = null;
        public DateTime EntryTime {
            get {
                if(!entryTime.HasValue)
                    entryTime = new DateTime(EntryDate.TimeOfDay.Ticks);
                return entryTime.Value;
            }
        }

        public string PrintableTextLocalized {
            get {
                // The "De" text is used only when the default language is "de" and that text is
                // non-empty. Otherwise PrintableText is returned even if it is empty.
                if(Translation.DefaultLanguage == "de" && !string.IsNullOrEmpty(PrintableTextDe))
                    return PrintableTextDe;
                else
                    return PrintableText;
            }
        }

        public void UpdateDocumentInfo() {
            // -1 skips the lookup. The Oid is an int, so the concatenated SQL contains only
            // digits.
            if(DocumentOid != -1) {
                var data = Session.ExecuteQuery("SELECT Code, Name FROM Document WHERE Oid = " + DocumentOid).ResultSet[0].Rows;
                // An Oid with no matching row leaves both copied fields unchanged. The setters go
                // through SetPropertyValue, so the copies are saved with the event.
                if(data.Length > 0) {
                    _DocumentCode = (string)data[0].Values[0];
                    _DocumentName = (string)data[0].Values[1];
                }
            }
        }    
    }
}
