/*
 * Stores one typed property value attached to a document: its category, group, name and ordering
 * index, plus four value slots, of which Type selects the one in use. Value and ValueToString
 * route reads and writes to the slot for Type, and the Required and Recommended checks compare
 * that slot with null. Changes to the owner link, the type, any value slot or the deletion marker
 * are pushed to the owning Document. GetUniquePopupValues collects earlier string answers for the
 * same category, group and name so they can be offered as choices.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace Tormelio.Data.Types
{
    public class DocumentProperty: TormelioObject
    {
        private Document document;
        private long propertyTemplateOid;
        private int index;
        private Category category;
        private string group;
        private string name;
        private PropertyType type;
        private bool valueIsRecommended;
        private bool valueIsRequired;
        private string _stringValue;
        private DateTime? _dateTimeValue;
        private decimal? _decimalValue;
        private int? _intValue;

        public DocumentProperty(Session session, bool applyDefaults)
            : base(session, applyDefaults)
        {
            
        }

        private DocumentProperty(Session session)
			: base(session, false) {
		}

        public override string RecordInfo
        {
            get { return Convert.ToString(Value); }
        }

        /// <summary>
        /// Index becomes one more than the largest Index of any DocumentProperty in the database,
        /// not only those of one document. With a maximum of 7 the new Index is 8; with no rows the
        /// null Max falls back to 0, so the first property gets 1.
        /// </summary>
        public override void ApplyDefaultValues()
        {
            Index = ((from dp in new XPQuery<DocumentProperty>(Session) select (int?)dp.Index).Max() ?? 0) + 1;
            Type = PropertyType.String;
            Group = "Properties";
        }

        /// <summary>
        /// Skips notification while the session is loading objects, so reading from the database
        /// does not look like an edit to the Document. base.OnChanged runs in every case, so XPO's
        /// own change tracking is unaffected by this filter.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (! this.Session.IsObjectsLoading)
            {
                // GCRecord is the member XPO sets on deferred deletion, so deleting a property
                // also notifies its document. Index, Name, Group and the two flags are not in the
                // list and do not notify.
                string[] requiredProperties = new string[] { "Document", "Type", "StringValue", "DateTimeValue", "DecimalValue", "IntValue","GCRecord" };

                // When Document itself changed, this reads the new owner, so only the document
                // being attached is told, not the one being left.
                if (this.Document != null && requiredProperties.Contains(propertyName))
                {
                    this.Document.OnPropertyListObjectChanged();
                }
            }
            base.OnChanged(propertyName, oldValue, newValue);
        }

        [Indexed(Unique = false), Association("Document-DocumentProperty")]
        public Document Document
        {
            get { return document; }
            set { SetPropertyValue("Document", ref document, value); }
        }

        [Indexed(Unique = false)]
        public long PropertyTemplateKey
        {
            get { return propertyTemplateOid; }
            set { SetPropertyValue("PropertyTemplateKey", ref propertyTemplateOid, value); }
        }

        public int Index
        {
            get { return index; }
            set { SetPropertyValue("Index", ref index, value); }
        }

        [Indexed(Unique = false), Association("Category-DocumentProperty")]
        public Category Category
        {
            get { return category; }
            set { SetPropertyValue("Category", ref category, value); }
        }

        [Indexed(Unique = false)]
        public string Group
        {
            get { return group; }
            set { SetPropertyValue("Group", ref group, value); }
        }

        [Indexed(Unique = false)]
        public string Name
        {
            get { return name; }
            set { SetPropertyValue("Name", ref name, value); }
        }

        public PropertyType Type
        {
            get { return type; }
            set { SetPropertyValue("Type", ref type, value); }
        }

        public bool ValueIsRecommended
        {
            get { return valueIsRecommended; }
            set { SetPropertyValue("ValueIsRecommended", ref valueIsRecommended, value); }
        }

        public bool ValueIsRequired
        {
            get { return valueIsRequired; }
            set { SetPropertyValue("ValueIsRequired", ref valueIsRequired, value); }
        }

        public string StringValue
        {
            get
            {
                return _stringValue;
            }
            set
            {
                SetPropertyValue <string>("StringValue", ref _stringValue, value);
            }
        }

        public DateTime? DateTimeValue
        {
            get
            {
                return _dateTimeValue;
            }
            set
            {
                SetPropertyValue <DateTime?>("DateTimeValue", ref _dateTimeValue, value);
            }
        }

        public decimal? DecimalValue
        {
            get
            {
                return _decimalValue;
            }
            set
            {
                SetPropertyValue<decimal?>("DecimalValue", ref _decimalValue, value);
            }
        }

        public int? IntValue
        {
            get
            {
                return _intValue;
            }
            set
            {
                SetPropertyValue<int?>("IntValue", ref _intValue, value);
            }        
        }

        [NonPersistent]
        public object Value
        {
            get
            {
                // Lookup shares the string slot, and any Type not listed also falls back to
                // StringValue.
                switch (Type)
                {
                    case PropertyType.String:
                    case PropertyType.Lookup:
                        return StringValue;
                    case PropertyType.Date:
                        return DateTimeValue;
                    case PropertyType.Decimal:
                        return DecimalValue;
                    case PropertyType.Int:
                        return IntValue;
                    default:
                        return StringValue;
                }

            }
            // Empty input is stored as null in every branch. For Date, Decimal and Int, a
            // non-empty value is unboxed, so it must already be a boxed DateTime, decimal or int
            // of exactly that type; for example, a boxed int given to a Decimal property does not
            // convert. The other slots are left untouched.
            set
            {
                switch (Type)
                {
                    case PropertyType.String:
                    case PropertyType.Lookup:
                        StringValue = String.IsNullOrEmpty((String)value) ? null : (String)value;
                        break;
                    case PropertyType.Date:
                        DateTimeValue = ((value == null || String.IsNullOrEmpty(value.ToString())) ? (DateTime?)null : (DateTime?)value);
                        break;
                    case PropertyType.Decimal:
                        DecimalValue = ((value == null || String.IsNullOrEmpty(value.ToString())) ? (decimal?)null : (decimal?)value);
                        break;
                    case PropertyType.Int:
                        IntValue = ((value == null || String.IsNullOrEmpty(value.ToString())) ? (int?)null : (int?)value);
                        break;
                    default:
                        StringValue = String.IsNullOrEmpty(value.ToString()) ? null : value.ToString();
                        break;
                }
                // The slot setter announces only its own member, so the change to Value is
                // announced here for anything watching Value.
                OnChanged("Value");
            }
        }

        public string ValueToString()
        {
            switch (Type)
            {
                case PropertyType.Date:
                    // Uses the current culture's short date pattern. A null slot gives an empty
                    // string, as in every branch.
                    return DateTimeValue == null ? String.Empty : ((DateTime)DateTimeValue).ToString("d");
                case PropertyType.Decimal:
                    // The spaces in the pattern are literal separators, and TrimStart drops those
                    // left in front of a short number. For example, 1234.5 gives "1 234.5" and 0.5
                    // gives "0.5".
                    return DecimalValue == null ? String.Empty : ((decimal)DecimalValue).ToString("### ### ##0.0#").TrimStart();
                case PropertyType.Int:
                    return IntValue == null ? string.Empty : ((int)IntValue).ToString();
                default:
                    return StringValue ?? String.Empty;
            }

        }

        [NonPersistent]
        public bool RequiredValueIsMissing
        {
            // Value reads only the slot chosen by Type, so a value left in another slot still
            // counts as missing. Empty input given through the Value setter was stored as null, so
            // it counts as missing too.
            get { return ValueIsRequired && Value == null; }
        }

        [NonPersistent]
        public bool RecommenedValueIsMissing
        {
            get { return ValueIsRecommended && Value == null; }
        }


        [NonPersistent]
        public string GroupTranslated
        {
            get 
            {
                 try
                 {
                     return Translation.FindText(this.Group);
                 }
                 catch (Exception ex)
                 {
                     return ex.ToString();
                 }
            }
        }

        [NonPersistent]
        public string NameTranslated
        {
            get
            {
                try
                {
                    return Translation.FindText(this.Name);
                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }
            }
        }

        /// <summary>
        /// Returns each distinct non-null StringValue once, taken from properties of any document
        /// that share this property's category, group and name. Category must be set, because its
        /// Oid is read before the query runs.
        /// </summary>
        public String[]GetUniquePopupValues()
        {
            var categoryOid = this.Category.Oid;
            var groupName = Group;
            var propertyName = Name;
            String[] result =
                (from p in new XPQuery<DocumentProperty>(this.Session)
                 where p.Category.Oid == categoryOid 
                       && p.Group == groupName 
                       && p.Name == propertyName 
                       && p.StringValue != null
                 group p by p.StringValue into grouped select grouped.Key)
                .ToArray();
            return result;
        }
    }
}
