/*
 * Persistent document record with its code, dates, category, side and entering user, plus
 * aggregated properties and attachments. Stored summary columns of those lists let the list view
 * show and search them without loading the collections; they change only when
 * OnAttachmentListObjectChanged or OnPropertyListObjectChanged is called, and nothing in this
 * class calls them. A new document gets the next code of the year, today's date, the default user
 * and empty summary strings. File actions are logged as DocumentEvent records whose text links the
 * file, and events logged before the document has a key are queued and given the key in OnSaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;

namespace Tormelio.Data.Types {
    public class Document : TormelioObject {
        private string code;
        private string number;
        private string name;
        private string group;
        private string comment;
        private DateTime documentDate;
        private Category category;
        private Side side;
        private User entryUser;
        private DateTime entryDate;
        private int attachmentCount;
        private string attachmentNames;
        private Int64 attachmentSize;
        private string propertyListString;
        /// <summary>
        /// Kept only in memory: events logged while Oid is -1, which OnSaved gives the real key and
        /// then drops.
        /// </summary>
        private readonly List<DocumentEvent> unlinkedEvents = new List<DocumentEvent>();

        public Document(DevExpress.Xpo.Session session, bool applyDefaults) : base(session, applyDefaults) { }
        private Document(DevExpress.Xpo.Session session) : base(session, false) { }

        /// <summary>
        /// Raised after each file event is saved to the session, whether or not it is queued.
        /// </summary>
        public event EventHandler EventAdded;
        /// <summary>
        /// Raised by AddAttachment once the attachment's Document is set.
        /// </summary>
        public event EventHandler AttachmentAdded;

        /// <summary>
        /// The summary strings start empty, not null, so the list and its search get text; the
        /// count and size stay 0 until OnAttachmentListObjectChanged runs.
        /// </summary>
        public override void ApplyDefaultValues() {
            Code = NextCode(Session, DateTime.Today);
            DocumentDate = DateTime.Today;
            EntryUser = User.GetDefault(Session);
            EntryDate = DateTime.Now;
            _AttachmentNames = string.Empty;
            _PropertyListString = string.Empty;
        }

        /// <summary>
        /// Code and name joined by one space; a null name leaves only the code and a trailing
        /// space.
        /// </summary>
        public override string RecordInfo {
            get { return String.Format("{0} {1}", Code, Name); }
        }

        public string Code {
            get { return code; }
            set { SetPropertyValue<string>("Code", ref code, value); }
        }
        public string Number {
            get { return number; }
            set { SetPropertyValue<string>("Number", ref number, value); }
        }
        public string Name {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }
        public string Group {
            get { return group; }
            set { SetPropertyValue<string>("Group", ref group, value); }
        }
        [DevExpress.Xpo.Size(4000)]
        public string Comment {
            get { return comment; }
            set { SetPropertyValue<string>("Comment", ref comment, value); }
        }
        [DevExpress.Xpo.Indexed]
        public DateTime DocumentDate {
            get { return documentDate; }
            set { SetPropertyValue("DocumentDate", ref documentDate, value); }
        }

        [DevExpress.Xpo.Association("Category-Document")]
        public Category Category {
            get { return category; }
            set { SetPropertyValue("Category", ref category, value); }
        }
        [DevExpress.Xpo.Association("Side-Document")]
        public Side Side {
            get { return side; }
            set { SetPropertyValue("Side", ref side, value); }
        }
        [DevExpress.Xpo.Association("User-Document")]
        public User EntryUser {
            get { return entryUser; }
            set { SetPropertyValue("EntryUser", ref entryUser, value); }
        }
        [DevExpress.Xpo.Indexed]
        public DateTime EntryDate {
            get { return entryDate; }
            set { SetPropertyValue("EntryDate", ref entryDate, value); }
        }

        /// <summary>
        /// Aggregated, so in XPO these properties and the attachments below belong to the document
        /// and are deleted with it.
        /// </summary>
        [DevExpress.Xpo.Association("Document-DocumentProperty"), DevExpress.Xpo.Aggregated]
        public XPCollection<DocumentProperty> Properties {
            get { return GetCollection<DocumentProperty>("Properties"); }
        }
        [DevExpress.Xpo.Association("Document-DocumentAttachment"), DevExpress.Xpo.Aggregated]
        public XPCollection<DocumentAttachment> Attachments {
            get { return GetCollection<DocumentAttachment>("Attachments"); }
        }

        #region stored summaries

        /// <summary>
        /// This field, _AttachmentNames and _AttachmentSize are set in this class only by
        /// OnAttachmentListObjectChanged.
        /// </summary>
        public int _AttachmentCount {
            get { return attachmentCount; }
            set { SetPropertyValue("_AttachmentCount", ref attachmentCount, value); }
        }
        /// <summary>"{FileGuid}:{Name}|{FileGuid}:{Name}..." of the attachments, as the grid's attachment buttons read it.</summary>
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        public string _AttachmentNames {
            get { return attachmentNames; }
            set { SetPropertyValue<string>("_AttachmentNames", ref attachmentNames, value); }
        }
        public Int64 _AttachmentSize {
            get { return attachmentSize; }
            set { SetPropertyValue("_AttachmentSize", ref attachmentSize, value); }
        }
        /// <summary>"Name: value; ..." of the properties that have a value, for the list and its search.</summary>
        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        public string _PropertyListString {
            get { return propertyListString; }
            set { SetPropertyValue<string>("_PropertyListString", ref propertyListString, value); }
        }

        public void OnAttachmentListObjectChanged() {
            // Attachments marked deleted but not yet purged are left out, so the summaries drop
            // them at once.
            var attachments = Attachments.Where(a => !a.IsDeleted).ToList();
            // Two attachments of sizes 100 and 250 give count 2, size 350 and names
            // "g1:a.pdf|g2:b.txt"; with none, 0, the empty string and 0.
            _AttachmentCount = attachments.Count;
            _AttachmentNames = string.Join("|", attachments.Select(a => string.Format("{0}:{1}", a.FileGuid, a.Name)));
            _AttachmentSize = attachments.Sum(a => a.Size);
        }

        public void OnPropertyListObjectChanged() {
            // Only properties not marked deleted whose ValueToString is not empty, ordered by
            // Index: Due at index 1 and Amount at index 2 give "Due: ...; Amount: ...". With none,
            // the result is the empty string.
            _PropertyListString = string.Join("; ", Properties
                .Where(p => !p.IsDeleted && p.ValueToString().Length > 0)
                .OrderBy(p => p.Index)
                .Select(p => string.Format("{0}: {1}", p.Name, p.ValueToString())));
        }

        #endregion

        [DevExpress.Xpo.NonPersistent]
        public string GroupTranslated {
            get {
                try {
                    // Any exception from the lookup is caught, and its text is shown as the group
                    // instead.
                    return Translation.FindText(Group);
                } catch(Exception ex) {
                    return ex.ToString();
                }
            }
        }

        #region attachments and properties

        public void AddAttachment(DocumentAttachment attachment) {
            // The stored summaries are not recomputed here; that is left to
            // OnAttachmentListObjectChanged.
            attachment.Document = this;
            if(AttachmentAdded != null)
                AttachmentAdded(this, EventArgs.Empty);
        }

        public void ClearProperties() {
            // ToList copies the collection first, because Delete can take the property out of
            // Properties while it is being walked.
            foreach(var property in Properties.ToList())
                property.Delete();
        }

        /// <summary>One property per template of the category, its default value parsed by the property type.</summary>
        public void AddProperties(int categoryOid) {
            // A key not found in this session leaves the document unchanged.
            var category = Session.GetObjectByKey<Category>(categoryOid);
            if(category == null)
                return;
            // New properties are created in Group, then Index order; properties already on the
            // document are not removed here (ClearProperties does that).
            foreach(var template in category.PropertyTemplates.OrderBy(t => t.Group).ThenBy(t => t.Index)) {
                // No defaults are applied: every field is copied from the template.
                var property = new DocumentProperty(Session, false) {
                    Category = category,
                    PropertyTemplateKey = template.Oid,
                    Index = template.Index,
                    Group = template.Group,
                    Name = template.Name,
                    Type = template.Type,
                    ValueIsRequired = template.ValueIsRequired,
                    ValueIsRecommended = template.ValueIsRecommended
                };
                // An empty default leaves Value unset; one that does not parse for Date, Decimal
                // or Int sets it to null.
                if(!string.IsNullOrEmpty(template.DefaultValue))
                    property.Value = ParseDefaultValue(template.Type, template.DefaultValue);
                property.Document = this;
            }
        }

        /// <summary>
        /// TryParse without a provider uses the current culture: "1,5" as Decimal is 1.5 under a
        /// comma-decimal culture but 15 under en-US, where the comma is a thousands separator.
        /// Other types keep the text unchanged.
        /// </summary>
        private static object ParseDefaultValue(PropertyType type, string text) {
            DateTime date;
            decimal number;
            int integer;
            switch(type) {
                case PropertyType.Date:
                    return DateTime.TryParse(text, out date) ? (object)date : null;
                case PropertyType.Decimal:
                    return decimal.TryParse(text, out number) ? (object)number : null;
                case PropertyType.Int:
                    return int.TryParse(text, out integer) ? (object)integer : null;
                default:
                    return text;
            }
        }

        public static string[] GetUniqueGroupList(int categoryOid) {
            // A new Session of its own, not the caller's, so it queries stored rows only. It
            // returns the distinct non-empty groups of one category in the order the database
            // gives.
            using(var session = new Session()) {
                return new XPQuery<Document>(session)
                    .Where(d => d.Category.Oid == categoryOid && d.Group != null && d.Group != "")
                    .GroupBy(d => d.Group)
                    .Select(grouped => grouped.Key)
                    .ToArray();
            }
        }

        /// <summary>The next code of the year: "2026-00001", "2026-00002", ...</summary>
        private static string NextCode(Session session, DateTime date) {
            // The four-digit year of the date and a dash.
            var prefix = string.Format("{0:yyyy}-", date);
            // Codes of the year are fetched and parsed in memory; a suffix that is not a number
            // counts as 0, and no code of the year gives 0. Stored codes prefix-00007 and
            // prefix-00012 give 12.
            var last = new XPQuery<Document>(session)
                .Where(d => d.Code != null && d.Code.StartsWith(prefix))
                .Select(d => d.Code)
                .ToArray()
                .Select(c => { int n; return int.TryParse(c.Substring(prefix.Length), out n) ? n : 0; })
                .DefaultIfEmpty(0)
                .Max();
            // The suffix is padded to five digits; past 99999 it just gets longer, so 100000 is
            // written in full.
            return string.Format("{0}{1:00000}", prefix, last + 1);
        }

        #endregion

        #region file events

        public void AddFileUploadEvent(DocumentAttachment attachment) {
            // Each public file event passes a template code and an English and a German text in
            // which {0} becomes the file link.
            AddFileEvent("FileUploaded", "File {0} uploaded", "Datei {0} hochgeladen", attachment.FileReference, attachment.Name);
        }

        public void AddFileDownloadEvent(DocumentAttachment attachment) {
            // Delegates to the overload that takes the reference and name directly, so a download
            // can be logged without an attachment object.
            AddFileDownloadEvent(attachment.FileReference, attachment.Name);
        }

        public void AddFileDownloadEvent(string fileReference, string fileName) {
            AddFileEvent("FileDownloaded", "File {0} opened", "Datei {0} ge\u00f6ffnet", fileReference, fileName);
        }

        public void AddFileDeleteEvent(DocumentAttachment attachment) {
            AddFileEvent("FileDeleted", "File {0} deleted", "Datei {0} gel\u00f6scht", attachment.FileReference, attachment.Name);
        }

        /// <summary>Logs a file event whose text links the file: tormelio://files/{FileReference}?saveas={Name}.</summary>
        private void AddFileEvent(string templateCode, string textEn, string textDe, string fileReference, string fileName) {
            var link = string.Format("<a href=\"tormelio://files/{0}?saveas={1}\">{1}</a>", fileReference, fileName);
            // TemplateText keeps the unfilled English text, while both printable texts hold the
            // link; the document's code and name are copied as they are now.
            var documentEvent = new DocumentEvent(Session, true) {
                DocumentOid = Oid,
                TemplateText = textEn,
                PrintableText = string.Format(textEn, link),
                PrintableTextDe = string.Format(textDe, link),
                _DocumentCode = Code,
                _DocumentName = Name
            };
            // An unknown template code leaves EventTemplateKey unset, but the event is still
            // saved.
            var template = EventTemplate.FindByCode(Session, templateCode);
            if(template != null)
                documentEvent.EventTemplateKey = template.Oid;
            // With Oid still -1, the DocumentOid just set is -1 too, so the event is queued for
            // OnSaved to correct.
            if(Oid == -1)
                unlinkedEvents.Add(documentEvent);
            Session.Save(documentEvent);
            if(EventAdded != null)
                EventAdded(this, EventArgs.Empty);
        }

        // Events logged before the document had its key get it once the document is saved.
        protected override void OnSaved() {
            base.OnSaved();
            // Each queued event is saved again with the key just assigned; clearing the list
            // afterwards keeps a later save from touching the events again.
            foreach(var documentEvent in unlinkedEvents) {
                documentEvent.DocumentOid = Oid;
                Session.Save(documentEvent);
            }
            unlinkedEvents.Clear();
        }

        #endregion
    }
}
