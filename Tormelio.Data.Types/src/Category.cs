/*
 * Defines a persisted category that holds a sort position, name, icon data, flags, a document-list
 * filter number and a comment. It is linked through XPO associations to property templates,
 * document properties and documents. ApplyDefaultValues places a new category after every existing
 * one and turns it on. The document count and the document collection both come from one LINQ
 * query over Document filtered by this category's Oid. The count is cached in a field after its
 * first read.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;


namespace Tormelio.Data.Types {
    public class Category : TormelioObject {
        private int sortingIndex;
        private string name;
        private Byte[] icon;
        private Boolean useLargeIcon;
        private Boolean enabled;
        private int documentListFilter;
        private string comment;
        /// <summary>
        /// Null means not yet counted. Once set, the value is kept for this object's lifetime, so
        /// documents linked or unlinked later do not change DocumentsCount.
        /// </summary>
        private int? documentsCount = null;

        public Category(DevExpress.Xpo.Session session, bool applyDefaults)
            : base(session, applyDefaults) {
        }
        /// <summary>
        /// Session-only constructor, the shape XPO uses to create loaded objects. It passes false
        /// for applyDefaults.
        /// </summary>
        private Category(DevExpress.Xpo.Session session)
            : base(session, false) {
        }
        public override void ApplyDefaultValues() {
            // Casting to int? lets Max return null on an empty table, which gives 0 + 1 = 1. If
            // the existing indexes are 3 and 7, the new category gets 8.
            SortingIndex = (new XPQuery<Category>(Session).Select(c => (int?)c.SortingIndex).Max() ?? 0) + 1;
            DocumentListFilter = 0;
            UseLargeIcon = true;
            Enabled = true;
        }

        public override string RecordInfo {
            get {
                return Name;
            }
        }

        public int SortingIndex {
            get {
                return sortingIndex;
            }
            set {
                SetPropertyValue("SortingIndex", ref sortingIndex, value);
            }
        }
        public string Name {
            get {
                return name;
            }
            set {
                SetPropertyValue("Name", ref name, value);
            }
        }
        /// <summary>
        /// Delayed: Image has no backing field and is fetched only when the getter is first used.
        /// </summary>
        [DevExpress.Xpo.Delayed]
        public Byte[] Image {
            get {
                return GetDelayedPropertyValue<Byte[]>("Image");
            }
            set { SetDelayedPropertyValue<Byte[]>("Image", value); }
        }
        public Byte[] Icon {
            get {
                return icon;
            }
            set {
                SetPropertyValue("Icon", ref icon, value);
            }
        }
        public Boolean UseLargeIcon {
            get {
                return useLargeIcon;
            }
            set {
                SetPropertyValue("UseLargeIcon", ref useLargeIcon, value);
            }
        }
        public Boolean Enabled {
            get {
                return enabled;
            }
            set {
                SetPropertyValue("Enabled", ref enabled, value);
            }
        }
        public int DocumentListFilter {
            get {
                return documentListFilter;
            }
            set {
                SetPropertyValue("DocumentListFilter", ref documentListFilter, value);
            }
        }
        /// <summary>
        /// Gives the Comment column a size of 4000.
        /// </summary>
        [DevExpress.Xpo.Size(4000)]
        public string Comment {
            get {
                return comment;
            }
            set {
                SetPropertyValue("Comment", ref comment, value);
            }
        }

        [DevExpress.Xpo.Association("Category-PropertyTemplate")]
        public DevExpress.Xpo.XPCollection<PropertyTemplate> PropertyTemplates {
            get {
                return GetCollection<PropertyTemplate>("PropertyTemplates");
            }
        }
        /// <summary>
        /// Private: the association is declared here, but callers reach a category's documents
        /// through DocumentsCount and GetDocuments.
        /// </summary>
        [DevExpress.Xpo.Association("Category-DocumentProperty")]
        private DevExpress.Xpo.XPCollection<DocumentProperty> PropertyValues {
            get {
                return GetCollection<DocumentProperty>("PropertyValues");
            }
        }
        [DevExpress.Xpo.Association("Category-Document")]
        private DevExpress.Xpo.XPCollection<Document> Documents {
            get { return GetCollection<Document>("Documents"); }
        }
        [DevExpress.Xpo.NonPersistent]
        public int DocumentsCount {
            get {
                // Counts in the database on first access only, then serves the cached number.
                if(!documentsCount.HasValue) {
                    documentsCount = LinkedDocumentsQuery.Count();
                }
                return documentsCount.Value;
            }
        }

        public XPCollection<Document> GetDocuments() {
            // Builds a new collection from the query's criteria on every call.
            return new XPCollection<Document>(Session, LinkedDocumentsQuery);
        }
        /// <summary>
        /// Matches on Category.Oid, so documents whose Category is null are never included.
        /// </summary>
        IQueryable<Document> LinkedDocumentsQuery { get { return new XPQuery<Document>(Session).Where(d => d.Category.Oid == Oid); } }


        [DevExpress.Xpo.NonPersistent]
        public string NameTranslated {
            get {
                // Any exception from FindText is turned into the returned text, so callers get the
                // exception description as the name instead of a throw.
                try {
                    return Translation.FindText(Name);
                } catch(Exception ex) {
                    return ex.ToString();
                }
            }
        }

        /// <summary>
        /// Returns 0 when no category has that Oid, because FirstOrDefault on int yields 0. That
        /// result looks the same as a category whose filter is 0.
        /// </summary>
        public static int GetCategoryDocumentListFilter(DevExpress.Xpo.Session session, int categoryOid) {
            return (from category in new XPQuery<Category>(session)
                    where category.Oid == categoryOid
                    select category.DocumentListFilter).FirstOrDefault();
        }
    }
}
