using System;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms
{
    /// <summary>
    /// IControlSource over an XPCollection and the UnitOfWork it reads from. Nothing is fetched
    /// until Load, so the first fetch already carries its criteria.
    /// </summary>
    public class XPOControlSource : IControlSource
    {
        private XPCollection Data { get; set; }
        private UnitOfWork Uow { get; set; }
        private XPOUnitOfWork session;

        /// <summary>
        /// The criteria of the loaded records; filters are combined with it.
        /// </summary>
        private CriteriaOperator BaseCriteria { get; set; }

        public XPOControlSource(XPCollection data, UnitOfWork uow)
        {
            Data = data;
            Uow = uow;
            session = new XPOUnitOfWork(uow);
            BaseCriteria = data.Criteria;
        }

        public IControlSession Session
        {
            get { return session; }
        }

        public ICollection BindingSource
        {
            get { return Data; }
        }

        public bool Ready
        {
            get { return Data != null && Data.LoadingEnabled; }
        }

        /// <summary>
        /// Loads every record the collection's own criteria allows.
        /// </summary>
        public int Load()
        {
            Data.Criteria = BaseCriteria;
            Fetch();
            return Data.Count;
        }

        /// <summary>
        /// Loads the one record with this Oid; a record that does not exist is refused.
        /// </summary>
        public int Load(int oid)
        {
            BaseCriteria = new BinaryOperator(new OperandProperty("Oid"), new OperandValue(oid), BinaryOperatorType.Equal);
            Data.Criteria = BaseCriteria;
            Fetch();
            if (Data.Count == 0)
            {
                throw new InvalidOperationException(string.Format("Record {0} of {1} does not exist", oid, Data.ObjectType.Name));
            }
            return Data.Count;
        }

        private void Fetch()
        {
            if (Data.LoadingEnabled)
            {
                Data.Reload();
            }
            else
            {
                Data.LoadingEnabled = true;
            }
        }

        public void Refresh()
        {
            if (Data.LoadingEnabled)
            {
                Data.Reload();
            }
        }

        /// <summary>
        /// Creates a record of the collection's type in the unit of work and adds it to the
        /// collection. Types with a (Session, bool applyDefaults) constructor get their defaults.
        /// </summary>
        public void AddNew()
        {
            Type type = Data.ObjectType;
            object record = type.GetConstructor(new Type[] { typeof(Session), typeof(bool) }) != null
                ? Activator.CreateInstance(type, Uow, true)
                : Activator.CreateInstance(type, Uow);
            Data.Add(record);
        }

        public void ApplyFilter(string criteria)
        {
            Data.Criteria = CriteriaOperator.And(BaseCriteria, CriteriaOperator.Parse(criteria));
            Refresh();
        }

        public void ResetFilter()
        {
            Data.Criteria = BaseCriteria;
            Refresh();
        }

        /// <summary>
        /// Disposes the unit of work before its collection, as XtraReportControl does.
        /// </summary>
        public void Dispose()
        {
            if (session != null)
            {
                session.Dispose();
                session = null;
            }
            if (Data != null)
            {
                Data.Dispose();
                Data = null;
            }
        }
    }
}
