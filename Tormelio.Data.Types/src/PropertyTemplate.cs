/*
 * Describes one property slot of a Category: its position (Index within Group), display name,
 * value type, default value, and whether a value is recommended or required. Setters go through
 * XPO's SetPropertyValue, and Category is the reference side of the Category-PropertyTemplate
 * association. Of the two default routines, the override fills fixed values, while the Category
 * overload places the new template after the category's existing ones and links it to that
 * category. GroupTranslated and NameTranslated are computed on each read through
 * Translation.FindText and are not stored.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Solritro.Data.Core;

namespace Tormelio.Data.Types
{
    public class PropertyTemplate : TormelioObject
    {
        //---------------------------------------------------
        // ***** // "Member" for Property "Category"
        private Category category;
        //---------------------------------------------------
        // ***** // "Member" for Property "Index"
        private int index;
        //---------------------------------------------------
        // ***** // "Member" for Property "Group"
        private string group;
        //---------------------------------------------------
        // ***** // "Member" for Property "Name"
        private string name;
        //---------------------------------------------------
        // ***** // "Member" for Property "Type"
        private PropertyType type;
        //---------------------------------------------------
        // ***** // "Member" for Property "DefaultValue"
        private string defaultValue;
        //---------------------------------------------------
        // ***** // "Member" for Property "ValueIsRecommended"
        private bool valueIsRecommended;
        //---------------------------------------------------
        // ***** // "Member" for Property "ValueIsRequired"
        private bool valueIsRequired;
        //---------------------------------------------------
        #region Solritro Code
        //---------------------------------------------------
        public PropertyTemplate(Session session, bool applyDefaults)
            : base(session, applyDefaults)
        {
        }
        //---------------------------------------------------
        private PropertyTemplate(Session session) : base(session, false) {}
        //---------------------------------------------------
        override public void ApplyDefaultValues()
        {            
            // Fixed defaults with no category context: position 1, String type, both flags off.
            // Group, Name, DefaultValue and Category are left unset.
            this.Index = 1;
            this.Type = PropertyType.String;
            this.ValueIsRecommended = false;
            this.ValueIsRequired = false;
        }

        public void ApplyDefaultValues(Category category)
        {
            Type = PropertyType.String;
            
            // category must not be null. An empty category starts the sequence at Index 1 in a
            // group named Properties.
            if (category.PropertyTemplates.Count == 0)
            {
                Index = 1;
                Group = "Properties";
            }
            else
            {
                // Picks the template whose Group sorts last as a string, and within that group the
                // highest Index. Example: existing (A,2), (B,1), (B,3) give Group B, so the new
                // template gets Group B with Index 4. Group A's slots play no part.
                var maxValues = category.PropertyTemplates.OrderByDescending(pt => pt.Group).ThenByDescending(pt => pt.Index).Select(pt => new { pt.Index, pt.Group }).First();
                Index = maxValues.Index + 1;
                Group = maxValues.Group;
            }

            // Category is assigned only after the max lookup above, which links this template into
            // the association. Name and DefaultValue are left for the caller to set.
            this.Category = category;
            this.ValueIsRecommended = false;
            this.ValueIsRequired = false;
        }

        //---------------------------------------------------
        override public string RecordInfo
        {
            get
            {
                return Name;
            }
        }
        #endregion
        //---------------------------------------------------
        // ***** // "Property" for "Category"
        [Association("Category-PropertyTemplate")]
        public Category Category
        {
            get { return category; }
            set { SetPropertyValue<Category>("Category", ref this.category, value); }
        }
        //---------------------------------------------------
        public int Index
        {
            get { return index; }
            // Uses the generic overload with int inferred, and is tracked like the other setters.
            set { SetPropertyValue("Index", ref index, value); }
        }
        //---------------------------------------------------
        public string Group
        {
            get { return group; }
            set { SetPropertyValue<string>("Group", ref this.group, value); }
        }
        //---------------------------------------------------
        public string Name
        {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref this.name, value); }
        }
        //---------------------------------------------------
        public PropertyType Type
        {
            get { return type; }
            set { SetPropertyValue<PropertyType>("Type", ref this.type, value); }
        }
        //---------------------------------------------------
        public string DefaultValue
        {
            get { return defaultValue; }
            set { SetPropertyValue<string>("DefaultValue", ref this.defaultValue, value); }
        }
        //---------------------------------------------------
        public bool ValueIsRecommended
        {
            get { return valueIsRecommended; }
            set { SetPropertyValue<bool>("ValueIsRecommended", ref this.valueIsRecommended, value); }
        }
        //---------------------------------------------------
        public bool ValueIsRequired
        {
            get { return valueIsRequired; }
            set { SetPropertyValue<bool>("ValueIsRequired", ref this.valueIsRequired, value); }
        }

        [NonPersistent]
        public string GroupTranslated
        {
            // Any exception from the lookup is caught, and its full text becomes the returned
            // value, so a failed translation appears as the group label instead of propagating.
            get { try { return Translation.FindText(this.Group); } catch (Exception ex) { return ex.ToString(); } }
        }

        [NonPersistent]
        public string NameTranslated
        {
            // Same lookup as GroupTranslated, applied to Name, with the same exception-to-text
            // fallback.
            get { try { return Translation.FindText(this.Name); } catch (Exception ex) { return ex.ToString(); } }
        }

        //---------------------------------------------------
    }
    //---------------------------------------------------
}
