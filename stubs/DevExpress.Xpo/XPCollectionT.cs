// Stand-in for DevExpress XPO: the typed collection (criteria-loaded, from a query, or one end of an association).
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class XPCollection<T> : XPCollection, IEnumerable<T> where T : XPObject
    {
        private readonly IEnumerable<T> source;
        private readonly XPObject owner;
        private readonly XPMemberInfo reference;

        public XPCollection(Session session) : base(session, typeof(T)) { }

        public XPCollection(Session session, CriteriaOperator criteria) : base(session, typeof(T), criteria) { }

        /// <summary>The objects a query (or any sequence) yields, read at load time.</summary>
        public XPCollection(Session session, IEnumerable<T> objects) : base(session, typeof(T))
        {
            source = objects;
        }

        internal XPCollection(Session session, XPObject owner, XPMemberInfo reference, bool aggregated) : base(session, typeof(T))
        {
            this.owner = owner;
            this.reference = reference;
            IsAggregated = aggregated;
        }

        internal bool IsAggregated { get; private set; }

        internal override string AssociationName { get { return reference == null ? null : reference.AssociationName; } }

        // Association: stored objects and the session's new ones whose reference is the owner.
        protected override IEnumerable<object> Fetch()
        {
            if (source != null)
                return source.Cast<object>().ToList();
            if (owner == null)
                return base.Fetch();
            var stored = owner.Oid == -1 ? Enumerable.Empty<XPObject>() : Session.GetObjects(typeof(T), reference, owner);
            return stored.Concat(Session.NewObjects.OfType<T>()).Concat(Session.ChangedObjects.OfType<T>()).Distinct()
                .Where(o => reference.GetValue(o) == owner).Cast<object>().ToList();
        }

        internal override void AssociationChanged(XPObject item, bool added)
        {
            if (added) AddLoaded(item);
            else RemoveLoaded(item);
        }

        /// <summary>On an association end, adding sets the item's reference to the owner.</summary>
        public override int Add(object newObject)
        {
            if (owner != null)
            {
                reference.SetValue(newObject, owner);
                return IndexOf(newObject);
            }
            return base.Add(newObject);
        }

        public override void Remove(object theObject)
        {
            if (owner != null && !DeleteObjectOnRemove && reference.GetValue(theObject) == owner)
                reference.SetValue(theObject, null);
            base.Remove(theObject);
        }

        public new T this[int index]
        {
            get { return (T)base[index]; }
        }

        public new IEnumerator<T> GetEnumerator()
        {
            return Items.Cast<T>().ToList().GetEnumerator();
        }
    }
}
