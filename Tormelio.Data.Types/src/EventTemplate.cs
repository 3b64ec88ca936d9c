/*
 * Stores a persistent event template with a code, name and text, and lets callers look one up by
 * code. Each property setter goes through XPO's SetPropertyValue so the owning Session tracks
 * edits, and RecordInfo exposes the name as the record's display text. FindByCode runs a LINQ
 * query through XPQuery against the given Session and returns the first match or null.
 */
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Solritro.Data.Core;
using DevExpress.Xpo.Metadata;

namespace Tormelio.Data.Types
{
    /// <summary>
    /// Its ApplyDefaultValues override sets nothing, so a new template starts with Code, Name and
    /// Text all null.
    /// </summary>
    public class EventTemplate : TormelioObject
    {
        //---------------------------------------------------
        // ***** // "Member" for Property "Code"
        private string code;
        //---------------------------------------------------
        // ***** // "Member" for Property "Name"
        private string name;
        //---------------------------------------------------
        // ***** // "Member" for Property "Text"
        private string text;
        //---------------------------------------------------
        #region Solritro Code
        //---------------------------------------------------
        #region Constructors
        //---------------------------------------------------
        public EventTemplate(Session session, bool applyDefaults)
            : base(session, applyDefaults)
        {
        }
        //---------------------------------------------------
        private EventTemplate(Session session)
            : base(session, false)
        {
        }
        #endregion
        //---------------------------------------------------
        override public void ApplyDefaultValues()
        {            
        }
        //---------------------------------------------------
        override public string RecordInfo
        {
            get
            {
                // Returns Name directly, so a template without a name reports null as its record
                // info.
                return Name;
            }
        }
        #endregion
        //---------------------------------------------------
        // ***** // "Property" for "Code"
        [Indexed(Unique = false)]
        public string Code
        {
            get { return code; }
            // Code has a non-unique index, so several templates can be saved with the same code.
            set { SetPropertyValue<string>("Code", ref this.code, value); }
        }
        //---------------------------------------------------
        public string Name
        {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref this.name, value); }
        }
        //---------------------------------------------------
        public string Text
        {
            get { return text; }
            set { SetPropertyValue<string>("Text", ref this.text, value); }
        }
        //---------------------------------------------------
        #region static methods
        //---------------------------------------------------
        public static EventTemplate FindByCode(Session session, string code)
        {
            // XPQuery turns the LINQ expression below into an XPO criteria query run through this
            // session.
            XPQuery<EventTemplate> templates = new XPQuery<EventTemplate>(session);

            var result = from t in templates
                         where t.Code == code
                         select t;

            // ToArray loads every template with the matching code, not just the first.
            EventTemplate[] templateArray = result.ToArray<EventTemplate>();

            // The query has no ordering, so when several templates match, which one is returned is
            // not fixed. No match yields null rather than an exception.
            if (templateArray.Length > 0)
                return templateArray[0];
            else
                return null;
        }
        //---------------------------------------------------
        #endregion
        //---------------------------------------------------
    }
    //---------------------------------------------------
}
