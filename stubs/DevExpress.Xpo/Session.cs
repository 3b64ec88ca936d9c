// Stand-in for DevExpress XPO: a session over the SQLite data layer (identity map, immediate Save/Delete).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class Session : Component
    {
        private static Session defaultSession;
        private IDataLayer dataLayer;
        private int loading;
        private readonly Dictionary<Type, Dictionary<int, XPObject>> identityMap = new Dictionary<Type, Dictionary<int, XPObject>>();
        internal readonly List<XPObject> NewObjects = new List<XPObject>();
        internal readonly List<XPObject> ChangedObjects = new List<XPObject>();
        internal readonly List<XPObject> DeletedObjects = new List<XPObject>();

        public Session() : this((IDataLayer)null) { }

        public Session(IDataLayer layer)
        {
            dataLayer = layer;
        }

        public Session(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>The session objects use when created without one (on XpoDefault.DataLayer).</summary>
        public static Session DefaultSession
        {
            get { return defaultSession ?? (defaultSession = new Session()); }
            set { defaultSession = value; }
        }

        /// <summary>The layer given at construction, otherwise XpoDefault.DataLayer at first use.</summary>
        public IDataLayer DataLayer
        {
            get
            {
                var layer = dataLayer ?? XpoDefault.DataLayer;
                // With no layer given and XpoDefault.DataLayer unset, this stub throws, whereas
                // XPO falls back to a data layer built from XpoDefault.ConnectionString.
                if (layer == null)
                    throw new InvalidOperationException("XpoDefault.DataLayer is not set");
                return layer;
            }
        }

        internal SimpleDataLayer Store { get { return (SimpleDataLayer)DataLayer; } }

        public bool IsObjectsLoading { get { return loading > 0; } }

        /// <summary>A unit of work is always in its transaction; a plain session writes at once.</summary>
        public bool InTransaction
        {
            // A plain Session here always reports false, whereas in XPO it reports true while a
            // transaction begun with BeginTransaction is open.
            get { return this is UnitOfWork; }
        }

        /// <summary>The created and changed objects not yet written.</summary>
        public System.Collections.ICollection GetObjectsToSave()
        {
            return NewObjects.Concat(ChangedObjects).Distinct().ToList();
        }

        /// <summary>The deleted objects not yet written.</summary>
        public System.Collections.ICollection GetObjectsToDelete()
        {
            return DeletedObjects.ToList();
        }

        public event ObjectChangeEventHandler ObjectChanged;

        internal void RaiseObjectChanged(XPObject obj, string propertyName, object oldValue, object newValue)
        {
            var handler = ObjectChanged;
            if (handler != null)
                handler(this, new ObjectChangeEventArgs(this, obj, ObjectChangeReason.PropertyChanged, propertyName, oldValue, newValue));
        }

        internal void RegisterNew(XPObject obj)
        {
            NewObjects.Add(obj);
        }

        internal void MarkChanged(XPObject obj)
        {
            if (obj.Oid != -1 && !ChangedObjects.Contains(obj))
                ChangedObjects.Add(obj);
        }

        /// <summary>Writes the object now, with the unsaved objects it references and its aggregated parts.</summary>
        public virtual void Save(object obj)
        {
            var graph = new List<XPObject>();
            CollectGraph((XPObject)obj, graph);
            Write(graph, new XPObject[0]);
        }

        /// <summary>Marks the object deleted (GCRecord) and writes that now.</summary>
        public virtual void Delete(object obj)
        {
            var deleted = new List<XPObject>();
            CollectDeleted((XPObject)obj, deleted);
            Write(new XPObject[0], deleted);
        }

        // The object, its aggregated parts, and the unsaved objects it references.
        private void CollectGraph(XPObject obj, List<XPObject> graph)
        {
            if (obj == null || graph.Contains(obj) || obj.IsDeleted || obj.Session != this)
                return;
            graph.Add(obj);
            foreach (var member in obj.ClassInfo.Members.Where(m => m.ReferenceType != null))
            {
                var target = (XPObject)member.GetValue(obj);
                if (target != null && (target.Oid == -1 || member.IsAggregated))
                    CollectGraph(target, graph);
            }
            foreach (var collection in obj.AggregatedCollections)
                foreach (var item in collection.Cast<XPObject>().Where(o => o.Oid == -1 || ChangedObjects.Contains(o)))
                    CollectGraph(item, graph);
        }

        protected void CollectDeleted(XPObject obj, List<XPObject> deleted)
        {
            if (obj == null || obj.IsDeleted || deleted.Contains(obj))
                return;
            deleted.Add(obj);
            obj.MarkDeleted();
            foreach (var member in obj.ClassInfo.Members.Where(m => m.IsAggregated && m.ReferenceType != null))
                CollectDeleted((XPObject)member.GetValue(obj), deleted);
            foreach (var collection in obj.AggregatedCollections)
                foreach (var item in collection.Cast<XPObject>().ToList())
                    CollectDeleted(item, deleted);
        }

        /// <summary>Inserts new objects, then writes all values (so references between new objects resolve), then deletions.</summary>
        protected void Write(IList<XPObject> saved, IList<XPObject> deleted)
        {
            var store = Store;
            foreach (var obj in saved.Concat(deleted))
                store.EnsureSchema(obj.ClassInfo);
            var inserted = saved.Where(o => o.Oid == -1).ToList();
            try
            {
                WriteRows(store, inserted, saved, deleted);
            }
            catch
            {
                foreach (var obj in inserted)
                {
                    IdentityMapOf(obj.GetType()).Remove(obj.Oid);
                    obj.Oid = -1;
                }
                throw;
            }
            foreach (var obj in saved.Concat(deleted))
            {
                NewObjects.Remove(obj);
                ChangedObjects.Remove(obj);
                DeletedObjects.Remove(obj);
            }
            foreach (var obj in saved)
                obj.RaiseSaved();
        }

        private void WriteRows(SimpleDataLayer store, IList<XPObject> inserted, IList<XPObject> saved, IList<XPObject> deleted)
        {
            using (var transaction = store.BeginTransaction())
            {
                foreach (var obj in inserted)
                {
                    var info = obj.ClassInfo;
                    obj.Oid = (int)store.Insert(string.Format("INSERT INTO [{0}] ([OptimisticLockField]) VALUES (0)", info.TableName));
                    IdentityMapOf(obj.GetType())[obj.Oid] = obj;
                }
                foreach (var obj in saved)
                {
                    var info = obj.ClassInfo;
                    var values = info.Members.Select(m => m.ToStore(m.GetValue(obj))).ToList();
                    values.Add(obj.Oid);
                    store.Execute(string.Format("UPDATE [{0}] SET {1}[OptimisticLockField] = [OptimisticLockField] + 1 WHERE [Oid] = @p{2}",
                        info.TableName, string.Concat(info.Members.Select((m, i) => "[" + m.ColumnName + "] = @p" + i + ", ")), info.Members.Count),
                        values.ToArray());
                }
                foreach (var obj in deleted.Where(o => o.Oid != -1))
                {
                    store.Execute(string.Format("UPDATE [{0}] SET [GCRecord] = @p0 WHERE [Oid] = @p1", obj.ClassInfo.TableName), obj.GCRecord, obj.Oid);
                }
                transaction.Commit();
            }
        }

        private Dictionary<int, XPObject> IdentityMapOf(Type type)
        {
            Dictionary<int, XPObject> map;
            if (!identityMap.TryGetValue(type, out map))
                identityMap[type] = map = new Dictionary<int, XPObject>();
            return map;
        }

        public T GetObjectByKey<T>(object key)
        {
            return (T)(object)GetObjectByKey(typeof(T), key);
        }

        public object GetObjectByKey(Type classType, object key)
        {
            return key == null ? null : GetObjectByKey(classType, Convert.ToInt32(key), false);
        }

        internal XPObject GetObjectByKey(Type classType, int oid, bool includeDeleted)
        {
            XPObject obj;
            if (IdentityMapOf(classType).TryGetValue(oid, out obj))
                return !includeDeleted && obj.IsDeleted ? null : obj;
            var info = XPClassInfo.GetClassInfo(classType);
            Store.EnsureSchema(info);
            var loaded = Load(info, "SELECT * FROM [" + info.TableName + "] WHERE [Oid] = @p0" + (includeDeleted ? "" : " AND [GCRecord] IS NULL"), oid);
            return loaded.FirstOrDefault();
        }

        /// <summary>The stored, non-deleted objects of a class (identity-mapped; unmodified ones refreshed).</summary>
        internal List<XPObject> GetObjects(Type classType)
        {
            return GetObjects(classType, null, null);
        }

        /// <summary>As GetObjects, only those whose member (a reference: its key) has the given value.</summary>
        internal List<XPObject> GetObjects(Type classType, XPMemberInfo member, object value)
        {
            var info = XPClassInfo.GetClassInfo(classType);
            Store.EnsureSchema(info);
            string sql = "SELECT * FROM [" + info.TableName + "] WHERE [GCRecord] IS NULL";
            if (member != null)
                sql += " AND [" + member.ColumnName + "] = @p0";
            return Load(info, sql, member == null ? new object[0] : new[] { member.ToStore(value) }).Where(o => !o.IsDeleted).ToList();
        }

        private List<XPObject> Load(XPClassInfo info, string sql, params object[] parameters)
        {
            var result = new List<XPObject>();
            string[] names;
            var rows = Store.Select(sql, out names, parameters);
            var columns = names.ToList();
            var map = IdentityMapOf(info.ClassType);
            loading++;
            try
            {
                foreach (var row in rows)
                {
                    int oid = Convert.ToInt32(row[columns.IndexOf("Oid")]);
                    XPObject obj;
                    bool known = map.TryGetValue(oid, out obj);
                    if (!known)
                    {
                        obj = info.CreateObject(this);
                        obj.Oid = oid;
                        map[oid] = obj;
                        var gc = row[columns.IndexOf("GCRecord")];
                        obj.GCRecord = gc == null ? (int?)null : Convert.ToInt32(gc);
                    }
                    if (!known || !ChangedObjects.Contains(obj) && !obj.IsDeleted)
                        foreach (var member in info.Members)
                        {
                            int index = columns.FindIndex(c => string.Equals(c, member.ColumnName, StringComparison.OrdinalIgnoreCase));
                            if (index >= 0)
                                member.SetValue(obj, member.ToMember(row[index], this));
                        }
                    result.Add(obj);
                }
            }
            finally
            {
                loading--;
            }
            return result;
        }

        /// <summary>Runs raw SQL against the tables; NULLs come back as null.</summary>
        public SelectedData ExecuteQuery(string sql)
        {
            var rows = Store.Select(sql).Select(r => new SelectStatementResultRow(r)).ToArray();
            return new SelectedData(new SelectStatementResult(rows));
        }

        public int ExecuteNonQuery(string sql)
        {
            return Store.Execute(sql);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && defaultSession == this)
                defaultSession = null;
            base.Dispose(disposing);
        }
    }
}
