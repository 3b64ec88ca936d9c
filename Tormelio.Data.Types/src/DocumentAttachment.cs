/*
 * Records a file attached to a document. The stored file is identified by a folder plus a
 * generated GUID string, and FileReference joins the two as "folder/guid". Each attachment also
 * keeps its name, size, comment, open count, and entry user and date. Outside object loading,
 * OnChanged tells the owning Document when properties that affect its attachment list change. Two
 * static lookups find an attachment either by GUID or by a reference string in the FileReference
 * format.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

namespace Tormelio.Data.Types {
    public class DocumentAttachment : TormelioObject {
        private Document document;
        private string fileFolder;
        private string fileGuid;
        private string name;
        private Int64 size;
        private string comment;
        private Int32 openTimesCount;
        private User entryUser;
        private DateTime entryDate;

        public DocumentAttachment(DevExpress.Xpo.Session session, bool applyDefaults) : base(session, applyDefaults) { }
        private DocumentAttachment(DevExpress.Xpo.Session session)
            : base(session, false) {
        }

        public override string RecordInfo { get { return Name; } }

        public override void ApplyDefaultValues() {
            EntryUser = User.GetDefault(Session);
            // Guid.ToString() uses the hyphenated "D" format. GetAttachment(Session, Guid)
            // compares against FileGuid in that same format.
            FileGuid = Guid.NewGuid().ToString();
            // "{0:yyyy}" gives the four-digit year of today, so attachments created in the same
            // year share a folder.
            FileFolder = string.Format("{0:yyyy}", DateTime.Today);
            OpenTimesCount = 0;

            // DateTime.Now keeps the time of day, unlike FileFolder, which only uses the year.
            EntryDate = DateTime.Now;
        }

        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            // Skipped while the session is loading objects, so reading attachments from the
            // database does not trigger document notifications.
            if(!Session.IsObjectsLoading) {
                // GCRecord is XPO's deferred-deletion marker, so deleting an attachment also
                // notifies the document.
                string[] handledProperties = new[] {
                    "FileGuid", "Name", "Document", "GCRecord"
                };
                // Document here reads the current value after the change, so a newly assigned
                // document is the one notified.
                if(Document != null && handledProperties.Contains(propertyName)) {
                    Document.OnAttachmentListObjectChanged();
                }
            }
            // The base handler runs after the document notification.
            base.OnChanged(propertyName, oldValue, newValue);
        }

        [DevExpress.Xpo.Indexed]
        [DevExpress.Xpo.Association("Document-DocumentAttachment")]
        public Document Document {
            get { return document; }
            set { SetPropertyValue("Document", ref document, value); }
        }
        public string FileFolder {
            get { return fileFolder; }
            set { SetPropertyValue<string>("FileFolder", ref fileFolder, value); }
        }
        public string FileGuid {
            get { return fileGuid; }
            set { SetPropertyValue<string>("FileGuid", ref fileGuid, value); }
        }
        public string Name {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }
        /// <summary>
        /// NullValue(0) maps a Size of 0 to a database NULL, and NULL reads back as 0.
        /// </summary>
        [DevExpress.Xpo.NullValue((Int64)0)]
        public Int64 Size {
            get { return size; }
            set { SetPropertyValue<Int64>("Size", ref size, value); }
        }
        [DevExpress.Xpo.Size(4000)]
        public string Comment {
            get { return comment; }
            set { SetPropertyValue<string>("Comment", ref comment, value); }
        }
        public Int32 OpenTimesCount {
            get {
                return openTimesCount;
            }
            set { SetPropertyValue<Int32>("OpenTimesCount", ref openTimesCount, value); }
        }

        [DevExpress.Xpo.Indexed]
        [DevExpress.Xpo.Association("User-DocumentAttachment")]
        public User EntryUser {
            get {
                return entryUser;
            }
            set { SetPropertyValue("EntryUser", ref entryUser, value); }
        }
        [DevExpress.Xpo.Indexed]
        public DateTime EntryDate {
            get {
                return entryDate;
            }
            set { SetPropertyValue("EntryDate", ref entryDate, value); }
        }

        [DevExpress.Xpo.NonPersistent]
        public string FileReference {
            get {
                // With folder "F" and GUID "G" this gives "F/G", the form GetAttachment(Session,
                // String) splits.
                return string.Format("{0}/{1}", FileFolder, FileGuid);
            }
        }

        #region getAttachment

        public static DocumentAttachment GetAttachment(Session session, Guid id) {
            var fileGuid = id.ToString();    
            var query = new XPQuery<DocumentAttachment>(session).Where(da => da.FileGuid == fileGuid);
            // Count and First run as two queries. If several rows share the GUID, First returns
            // one of them, and null is returned when there is none.
            if(query.Count() > 0)
                return query.First();
            else
                return null;

        }    

        public static DocumentAttachment GetAttachment(Session session, String fileReference) {
            // Requires exactly one '/'. Inputs such as "a/b/c" or "abc" return null without
            // querying.
            string[] parts = fileReference.Split(new char[] { '/' });
            if(parts.Length != 2)
                return null;
            // Both the folder and the GUID part must match the stored values.
            var query = new XPQuery<DocumentAttachment>(session).Where(da => da.FileGuid == parts[1] && da.FileFolder == parts[0]);
            if(query.Count() > 0)
                return query.First();
            else
                return null;
        }
        #endregion
    }
}
