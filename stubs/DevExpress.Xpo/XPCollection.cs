// Stand-in for DevExpress XPO: a bindable collection of persistent objects loaded from a session by criteria.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>
    /// Loads lazily (on first use while LoadingEnabled, or when LoadingEnabled becomes true). Bindable:
    /// IBindingList (AddNew, ListChanged, sorting) and ITypedList (the DisplayableProperties paths first,
    /// "A.B" and "Ref!Key" included, then every public property of ObjectType).
    /// </summary>
    public class XPCollection : Component, IBindingList, ITypedList, ISupportInitialize, ICancelAddNew
    {
        private readonly List<object> items = new List<object>();
        private bool loaded;
        private bool initializing;
        private bool loadingEnabled = true;
        private Type objectType;
        private Session session;
        private CriteriaOperator criteria;
        private string displayableProperties;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public XPCollection() { }

        public XPCollection(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public XPCollection(Session session, Type objectType) : this(session, objectType, null) { }

        public XPCollection(Session session, Type objectType, CriteriaOperator criteria)
        {
            this.session = session;
            this.objectType = objectType;
            this.criteria = criteria;
        }

        public event ListChangedEventHandler ListChanged;

        public Type ObjectType
        {
            get { return objectType; }
            set { objectType = value; Reset(); }
        }

        public Session Session
        {
            get { return session ?? Session.DefaultSession; }
            set { session = value; Reset(); }
        }

        public CriteriaOperator Criteria
        {
            get { return criteria; }
            set { criteria = value; Reset(); }
        }

        public string CriteriaString
        {
            get { return CriteriaOperator.ToString(criteria); }
            set { Criteria = CriteriaOperator.Parse(value); }
        }

        /// <summary>False keeps the collection empty; setting it to true loads it.</summary>
        public bool LoadingEnabled
        {
            get { return loadingEnabled; }
            set
            {
                bool load = value && !loadingEnabled;
                loadingEnabled = value;
                if (load && !initializing) Reload();
            }
        }

        /// <summary>Semicolon-separated member paths shown by bound grids ("Oid;Name;EntryUser.Name;Category!Key").</summary>
        public string DisplayableProperties
        {
            get { return displayableProperties ?? string.Join(";", DefaultProperties().Select(p => p.Name)); }
            set { displayableProperties = value; }
        }

        public bool DeleteObjectOnRemove { get; set; }

        internal virtual string AssociationName { get { return null; } }

        internal virtual void AssociationChanged(XPObject item, bool added) { }

        /// <summary>Forgets the loaded objects; the next access loads them again.</summary>
        internal void Reset()
        {
            if (!loaded) return;
            loaded = false;
            items.ForEach(Unhook);
            items.Clear();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void Reload()
        {
            Reset();
            EnsureLoaded();
        }

        protected List<object> Items
        {
            get { EnsureLoaded(); return items; }
        }

        private void EnsureLoaded()
        {
            if (loaded || !loadingEnabled || initializing || objectType == null) return;
            loaded = true;
            // In this stub the criteria is checked in memory against every object that Fetch
            // returns, unlike XPO, whose XPCollection puts its criteria into the query it sends to
            // the data store.
            var evaluator = new ExpressionEvaluator(null, criteria);
            foreach (var obj in Fetch())
                if (!((XPObject)obj).IsDeleted && evaluator.Fit(obj))
                    Hook(obj);
            if (sortProperty != null) Sort();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>The candidate objects; the criteria is applied afterwards.</summary>
        protected virtual IEnumerable<object> Fetch()
        {
            return Session.GetObjects(objectType);
        }

        private void Hook(object obj)
        {
            items.Add(obj);
            var notifier = obj as INotifyPropertyChanged;
            if (notifier != null) notifier.PropertyChanged += ItemPropertyChanged;
        }

        private void Unhook(object obj)
        {
            var notifier = obj as INotifyPropertyChanged;
            if (notifier != null) notifier.PropertyChanged -= ItemPropertyChanged;
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            int index = items.IndexOf(sender);
            if (index >= 0)
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            var handler = ListChanged;
            if (handler != null) handler(this, e);
        }

        // Adds or removes an item without touching its data (association kept in step, loaded lists only).
        protected void AddLoaded(object obj)
        {
            if (!loaded || items.Contains(obj)) return;
            Hook(obj);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, items.Count - 1));
        }

        protected void RemoveLoaded(object obj)
        {
            int index = loaded ? items.IndexOf(obj) : -1;
            if (index < 0) return;
            Unhook(obj);
            items.RemoveAt(index);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public int Count { get { return Items.Count; } }

        public object this[int index]
        {
            get { return Items[index]; }
            set { throw new NotSupportedException(); }
        }

        public virtual int Add(object newObject)
        {
            EnsureLoaded();
            loaded = true;
            AddLoaded(newObject);
            return items.IndexOf(newObject);
        }

        /// <summary>Removes the object; with DeleteObjectOnRemove it is deleted from the session too.</summary>
        public virtual void Remove(object theObject)
        {
            EnsureLoaded();
            RemoveLoaded(theObject);
            if (DeleteObjectOnRemove && theObject is XPObject)
                Session.Delete(theObject);
        }

        /// <summary>A new object of ObjectType created with its (Session) constructor, added to the list.</summary>
        public virtual object AddNew()
        {
            var obj = XPClassInfo.GetClassInfo(objectType).CreateObject(Session);
            Add(obj);
            addedNew = obj;
            return obj;
        }

        private XPObject addedNew;

        // A new row the user leaves empty (grid new-item row) is dropped, so it is never saved.
        void ICancelAddNew.CancelNew(int itemIndex)
        {
            if (addedNew != null && itemIndex >= 0 && itemIndex < items.Count && items[itemIndex] == addedNew)
            {
                RemoveLoaded(addedNew);
                if (addedNew.Oid == -1)
                    addedNew.Session.NewObjects.Remove(addedNew);
            }
            addedNew = null;
        }

        void ICancelAddNew.EndNew(int itemIndex)
        {
            addedNew = null;
        }

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
        public bool Contains(object value) { return Items.Contains(value); }
        public int IndexOf(object value) { return Items.IndexOf(value); }
        public void Insert(int index, object value) { Add(value); }
        public void RemoveAt(int index) { Remove(Items[index]); }
        public void Clear() { foreach (var item in Items.ToList()) Remove(item); }
        public void CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool AllowNew { get { return objectType != null; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return true; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return true; } }
        public bool SupportsSorting { get { return true; } }
        public bool IsSorted { get { return sortProperty != null; } }
        public PropertyDescriptor SortProperty { get { return sortProperty; } }
        public ListSortDirection SortDirection { get { return sortDirection; } }
        public void AddIndex(PropertyDescriptor property) { }
        public void RemoveIndex(PropertyDescriptor property) { }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            sortProperty = property;
            sortDirection = direction;
            Sort();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void RemoveSort()
        {
            sortProperty = null;
        }

        private void Sort()
        {
            var comparer = Comparer<object>.Default;
            var sorted = items.OrderBy(o => sortProperty.GetValue(o), comparer).ToList();
            if (sortDirection == ListSortDirection.Descending) sorted.Reverse();
            items.Clear();
            items.AddRange(sorted);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            return Items.FindIndex(o => Equals(property.GetValue(o), key));
        }

        private IEnumerable<PropertyDescriptor> DefaultProperties()
        {
            return objectType == null ? Enumerable.Empty<PropertyDescriptor>()
                : TypeDescriptor.GetProperties(objectType).Cast<PropertyDescriptor>()
                    .Where(p => !typeof(XPCollection).IsAssignableFrom(p.PropertyType))
                    .Concat(XPObject.FieldDescriptors(objectType));
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null && listAccessors.Length > 0)
            {
                var type = listAccessors[listAccessors.Length - 1].PropertyType;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(XPCollection<>))
                    type = type.GetGenericArguments()[0];
                return TypeDescriptor.GetProperties(type);
            }
            var result = new List<PropertyDescriptor>();
            if (displayableProperties != null && objectType != null)
                foreach (var path in displayableProperties.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    result.Add(new XPPropertyDescriptor(objectType, path.Trim()));
            result.AddRange(DefaultProperties().Where(p => result.All(r => r.Name != p.Name)));
            return new PropertyDescriptorCollection(result.ToArray());
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return objectType == null ? string.Empty : objectType.Name;
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit() { initializing = false; }
    }
}
