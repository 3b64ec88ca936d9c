/*
 * Common XPO base for the persistent types. Each subclass must supply a display text and a
 * defaults routine, and the constructor runs that routine when asked. The class has no table of
 * its own; its members are stored with each subclass.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;
using Solritro.Data.Core;

namespace Tormelio.Data.Types
{
    [NonPersistent]
    [MemberDesignTimeVisibility(false)]
    public abstract class TormelioObject: XPObject, IDomainObject
    {
        public abstract string RecordInfo { get; }
        public abstract void ApplyDefaultValues();

        protected TormelioObject(Session session, bool applyDefaults)
            : base(session)
        {
            // This call runs before the subclass constructor body, so overrides can rely only on
            // the session and static state, not on values set in subclass constructors.
            if (applyDefaults)
            {
                ApplyDefaultValues();
            }
        }

        private TormelioObject() { }
        private TormelioObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #region IDomainObject Members

        void IDomainObject.SetMemberValue(string memberName, object value)
        {
            base.SetMemberValue(memberName, value);
        }

        int IDomainObject.Oid
        {
            get
            {
                return base.Oid;
            }
        }
        #endregion
    }
}
