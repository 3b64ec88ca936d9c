// Stand-in for DevExpress XPO: the persistent object base (integer Oid, change tracking, deferred deletion).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    [NonPersistent]
    public abstract class XPObject : INotifyPropertyChanged, ICustomTypeDescriptor, IEditableObject
    {
        private static readonly Random random = new Random();
        private Session session;
        private readonly Dictionary<string, object> delayedValues = new Dictionary<string, object>();
        private readonly Dictionary<string, XPCollection> collections = new Dictionary<string, XPCollection>();

        protected XPObject() : this(null) { }

        protected XPObject(Session session)
        {
            Oid = -1;
            this.session = session ?? Session.DefaultSession;
            if (!this.session.IsObjectsLoading)
            {
                this.session.RegisterNew(this);
                AfterConstruction();
            }
        }

        protected XPObject(Session session, XPClassInfo classInfo) : this(session) { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The integer identity; -1 until the object is saved.</summary>
        public int Oid { get; internal set; }

        [Browsable(false)]
        public Session Session { get { return session; } }

        [Browsable(false)]
        public XPClassInfo ClassInfo { get { return XPClassInfo.GetClassInfo(GetType()); } }

        internal int? GCRecord { get; set; }

        [Browsable(false)]
        public bool IsDeleted { get { return GCRecord.HasValue; } }

        public virtual void AfterConstruction() { }

        public void Save()
        {
            session.Save(this);
        }

        public void Delete()
        {
            session.Delete(this);
        }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            T oldValue = propertyValueHolder;
            if (EqualityComparer<T>.Default.Equals(oldValue, newValue))
                return false;
            propertyValueHolder = newValue;
            if (!session.IsObjectsLoading)
                Changed(propertyName, oldValue, newValue);
            return true;
        }

        protected T GetDelayedPropertyValue<T>(string propertyName)
        {
            object value;
            // A value that was never set or loaded gives default(T) in this stub, unlike XPO,
            // which reads a delayed property from the data store the first time it is accessed.
            return delayedValues.TryGetValue(propertyName, out value) && value != null ? (T)value : default(T);
        }

        protected bool SetDelayedPropertyValue<T>(string propertyName, T newValue)
        {
            object oldValue = GetDelayedPropertyValue<T>(propertyName);
            if (Equals(oldValue, newValue))
                return false;
            delayedValues[propertyName] = newValue;
            if (!session.IsObjectsLoading)
                Changed(propertyName, oldValue, newValue);
            return true;
        }

        // Keeps association collections in step, marks the object modified, then raises OnChanged.
        private void Changed(string propertyName, object oldValue, object newValue)
        {
            var member = ClassInfo.FindMember(propertyName);
            if (member != null)
            {
                if (member.AssociationName != null)
                {
                    var oldOwner = oldValue as XPObject;
                    var newOwner = newValue as XPObject;
                    if (oldOwner != null) oldOwner.AssociationChanged(member.AssociationName, this, false);
                    if (newOwner != null) newOwner.AssociationChanged(member.AssociationName, this, true);
                }
                session.MarkChanged(this);
            }
            OnChanged(propertyName, oldValue, newValue);
        }

        private void AssociationChanged(string associationName, XPObject item, bool added)
        {
            foreach (var collection in collections.Values)
                if (collection.AssociationName == associationName)
                    collection.AssociationChanged(item, added);
        }

        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            session.RaiseObjectChanged(this, propertyName, oldValue, newValue);
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
            RaiseChangedHandlers(propertyName);
        }

        protected void OnChanged(string propertyName)
        {
            OnChanged(propertyName, null, null);
        }

        protected virtual void OnSaved() { }

        internal void RaiseSaved() { OnSaved(); }

        /// <summary>Marks the object deleted; OnChanged("GCRecord") runs while its references are still set.</summary>
        internal void MarkDeleted()
        {
            GCRecord = random.Next(1, int.MaxValue);
            OnChanged("GCRecord", null, GCRecord);
            foreach (var member in ClassInfo.Members)
            {
                if (member.AssociationName != null)
                {
                    var owner = member.GetValue(this) as XPObject;
                    if (owner != null) owner.AssociationChanged(member.AssociationName, this, false);
                }
            }
        }

        /// <summary>The association collection behind a property marked [Association] (public or not).</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName) where T : XPObject
        {
            XPCollection collection;
            if (!collections.TryGetValue(propertyName, out collection))
            {
                var property = GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                var association = property == null ? null : property.GetCustomAttribute<AssociationAttribute>(true);
                if (association == null)
                    throw new InvalidOperationException("No [Association] collection property " + propertyName + " on " + GetType().Name);
                var reference = XPClassInfo.GetClassInfo(typeof(T)).FindAssociationReference(association.Name, GetType());
                if (reference == null)
                    throw new InvalidOperationException("Association " + association.Name + " has no reference member on " + typeof(T).Name);
                collection = new XPCollection<T>(session, this, reference, property.IsDefined(typeof(AggregatedAttribute), true));
                collections[propertyName] = collection;
            }
            return (XPCollection<T>)collection;
        }

        internal IEnumerable<XPCollection> AggregatedCollections
        {
            get
            {
                foreach (var p in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (p.IsDefined(typeof(AggregatedAttribute), true) && typeof(XPCollection).IsAssignableFrom(p.PropertyType))
                        yield return (XPCollection)p.GetValue(this, null);
            }
        }

        /// <summary>Sets a member by name; a key given for a reference member is looked up in the session.</summary>
        public void SetMemberValue(string propertyName, object newValue)
        {
            var member = ClassInfo.FindMember(propertyName);
            if (member == null)
            {
                var property = GetType().GetProperty(propertyName);
                if (property == null)
                    throw new ArgumentException("Unknown member " + propertyName + " of " + GetType().Name);
                property.SetValue(this, newValue, null);
            }
            else
                member.SetValue(this, member.ToMember(newValue, session));
        }

        // Edits go straight to the object (the session holds them); implemented so that list managers
        // treat the current object as being edited and refresh bound controls when it changes.
        void IEditableObject.BeginEdit() { }
        void IEditableObject.EndEdit() { }
        void IEditableObject.CancelEdit() { }

        #region ICustomTypeDescriptor: the public properties plus "Ref!Key" for every reference (Mono's Binding reads these)

        private static readonly Dictionary<Type, PropertyDescriptorCollection> descriptors = new Dictionary<Type, PropertyDescriptorCollection>();

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            lock (descriptors)
            {
                PropertyDescriptorCollection result;
                if (!descriptors.TryGetValue(GetType(), out result))
                {
                    var list = TypeDescriptor.GetProperties(GetType()).Cast<PropertyDescriptor>().ToList();
                    list.AddRange(ClassInfo.Members.Where(m => m.ReferenceType != null)
                        .Select(m => (PropertyDescriptor)new XPPropertyDescriptor(GetType(), m.Name + "!Key")));
                    list.AddRange(FieldDescriptors(GetType()));
                    descriptors[GetType()] = result = new PropertyDescriptorCollection(list.ToArray(), true);
                }
                return result;
            }
        }

        /// <summary>Aggregated members kept in public fields (Side.Address), so that "Address.City" binds.</summary>
        internal static IEnumerable<PropertyDescriptor> FieldDescriptors(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => typeof(XPObject).IsAssignableFrom(f.FieldType))
                .Select(f => (PropertyDescriptor)new XPPropertyDescriptor(type, f.Name));
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return attributes == null || attributes.Length == 0 ? ((ICustomTypeDescriptor)this).GetProperties()
                : TypeDescriptor.GetProperties(GetType(), attributes);
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(GetType()); }
        string ICustomTypeDescriptor.GetClassName() { return GetType().FullName; }
        string ICustomTypeDescriptor.GetComponentName() { return null; }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(GetType()); }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(GetType()); }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(GetType()); }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(GetType(), editorBaseType); }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            lock (events)
            {
                EventDescriptorCollection result;
                if (!events.TryGetValue(GetType(), out result))
                {
                    var list = TypeDescriptor.GetEvents(GetType()).Cast<EventDescriptor>().ToList();
                    foreach (PropertyDescriptor p in ((ICustomTypeDescriptor)this).GetProperties())
                        list.Add(new ChangedEventDescriptor(p.Name));
                    events[GetType()] = result = new EventDescriptorCollection(list.ToArray(), true);
                }
                return result;
            }
        }

        private static readonly Dictionary<Type, EventDescriptorCollection> events = new Dictionary<Type, EventDescriptorCollection>();
        private readonly Dictionary<string, EventHandler> changedHandlers = new Dictionary<string, EventHandler>();

        // "{Property}Changed", raised by OnChanged; bindings listen to it (also "Ref!KeyChanged").
        private class ChangedEventDescriptor : EventDescriptor
        {
            private readonly string propertyName;

            public ChangedEventDescriptor(string propertyName) : base(propertyName + "Changed", null)
            {
                this.propertyName = propertyName;
            }

            public override Type ComponentType { get { return typeof(XPObject); } }
            public override Type EventType { get { return typeof(EventHandler); } }
            public override bool IsMulticast { get { return true; } }

            public override void AddEventHandler(object component, Delegate value)
            {
                var handlers = ((XPObject)component).changedHandlers;
                EventHandler existing;
                handlers.TryGetValue(propertyName, out existing);
                handlers[propertyName] = existing + (EventHandler)value;
            }

            public override void RemoveEventHandler(object component, Delegate value)
            {
                var handlers = ((XPObject)component).changedHandlers;
                EventHandler existing;
                if (handlers.TryGetValue(propertyName, out existing))
                    handlers[propertyName] = existing - (EventHandler)value;
            }
        }

        private void RaiseChangedHandlers(string propertyName)
        {
            EventHandler handler;
            if (changedHandlers.TryGetValue(propertyName, out handler) && handler != null)
                handler(this, EventArgs.Empty);
            if (changedHandlers.TryGetValue(propertyName + "!Key", out handler) && handler != null)
                handler(this, EventArgs.Empty);
        }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(GetType(), attributes); }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }

        #endregion
    }
}
