// Stand-in for DevExpress XPO: a session that holds new, changed and deleted objects until CommitChanges.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Xpo
{
    public class UnitOfWork : Session, ISupportInitialize
    {
        public UnitOfWork() { }

        public UnitOfWork(IDataLayer layer) : base(layer) { }

        public UnitOfWork(IContainer container) : base(container) { }

        public override void Save(object obj)
        {
            var xpObject = (XPObject)obj;
            if (xpObject.Oid != -1)
                MarkChanged(xpObject);
            else if (!NewObjects.Contains(xpObject))
                RegisterNew(xpObject);
        }

        public override void Delete(object obj)
        {
            var deleted = new List<XPObject>();
            CollectDeleted((XPObject)obj, deleted);
            foreach (var o in deleted)
            {
                NewObjects.Remove(o);
                ChangedObjects.Remove(o);
                if (o.Oid != -1 && !DeletedObjects.Contains(o))
                    DeletedObjects.Add(o);
            }
        }

        /// <summary>Writes every pending change in one transaction; changes made by OnSaved handlers are written too.</summary>
        public void CommitChanges()
        {
            for (int round = 0; round < 5 && NewObjects.Count + ChangedObjects.Count + DeletedObjects.Count > 0; round++)
                Write(NewObjects.Concat(ChangedObjects).Distinct().ToList(), DeletedObjects.ToList());
        }

        /// <summary>Forgets every pending change; objects deleted here are alive again and the next load reads the stored values.</summary>
        public void DropChanges()
        {
            foreach (var o in DeletedObjects)
                o.GCRecord = null;
            NewObjects.Clear();
            ChangedObjects.Clear();
            DeletedObjects.Clear();
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
