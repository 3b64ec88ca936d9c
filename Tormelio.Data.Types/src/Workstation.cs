/*
 * Tracks persisted workstation records in table "WS", with property columns renamed W001 to W007.
 * Each record keeps an identifier, host name, first and last run times, a maximum timestamp, a run
 * counter and a comment. UpdateSummary is the entry point: in its own UnitOfWork it updates the
 * record matching an id or creates one, returns the first-run and maximum times, and commits.
 * IDomainObject.Oid is implemented explicitly by returning the base Oid.
 */
using System;
using System.Linq;
using Solritro.Data.Core;
using DevExpress.Xpo;

namespace Tormelio.Data.Types {
    /// <summary>
    /// The storage names come from these attributes, so renaming a C# property keeps its column,
    /// while editing a string points it at a different column.
    /// </summary>
    [Persistent("WS")]   
    public class Workstation : TormelioObject, IWorkstation, IDomainObject {
        private string uniqueId;
        private string hostName;
        private DateTime firstLoginDateTime;
        private DateTime lastLoginDateTime;
        private DateTime maxDateTimeVisible;
        private int loginCount;
        private string comment;

        public Workstation(DevExpress.Xpo.Session session, bool applyDefaults) : base(session, applyDefaults) { }
        private Workstation(DevExpress.Xpo.Session session) : base(session, false) { }

        public override void ApplyDefaultValues() {
            RunTimesCount = 0;
            // One DateTime.Now read assigned down the chain, so all three start equal.
            FirstRunDateTime = LastRunDateTime = MaxDateTimeVisible = DateTime.Now;
        }

        public override string RecordInfo {
            get {
                return string.Format("{0} / {1}", UniqueID, Comment);
            }
        }
        [Persistent("W001")]
        public string UniqueID {
            get {
                return uniqueId;
            }
            set { SetPropertyValue<string>("UniqueID", ref uniqueId, value); }
        }
        [Persistent("W002")]
        public string HostName {
            get {
                return hostName;
            }
            set { SetPropertyValue<string>("HostName", ref hostName, value); }
        }
        [Persistent("W003")]
        public DateTime FirstRunDateTime {
            get {
                return firstLoginDateTime;
            }
            set { SetPropertyValue<DateTime>("FirstRunDateTime", ref firstLoginDateTime, value); }
        }
        [Persistent("W004")]
        public DateTime LastRunDateTime {
            get {
                return lastLoginDateTime;
            }
            set { SetPropertyValue<DateTime>("LastRunDateTime", ref lastLoginDateTime, value); }
        }
        [Persistent("W005")]
        public DateTime MaxDateTimeVisible {
            get { return maxDateTimeVisible; }
            set { SetPropertyValue("MaxDateTimeVisible", ref maxDateTimeVisible, value); }
        }
        [Persistent("W006")]
        public int RunTimesCount {
            get {
                return loginCount;
            }
            set { SetPropertyValue<int>("RunTimesCount", ref loginCount, value); }
        }
        [Persistent("W007")]
        public string Comment {
            get {
                return comment;
            }
            set { SetPropertyValue<string>("Comment", ref comment, value); }
        }

        public static void UpdateSummary(string id, out DateTime firstLoginDateTime, out DateTime maxDateTime) {
            // One timestamp is used for every value written in this update.
            var dt = DateTime.Now;

            // Changes exist only in this UnitOfWork until CommitChanges, so an exception before
            // the commit saves nothing.
            using(var uow = new UnitOfWork()) {
                Workstation ws = null;
                var query = new XPQuery<Workstation>(uow).Where(w => w.UniqueID == id);
                // Count and First run as two queries. With duplicate ids, First updates one of
                // them.
                if(query.Count() > 0) {
                    ws = query.First();
                    ws.RunTimesCount = ws.RunTimesCount + 1;
                    ws.LastRunDateTime = dt;
                    // Only moves forward: with a stored maximum of 10:00 and a current time of
                    // 09:00, 10:00 is kept.
                    if(ws.MaxDateTimeVisible < dt)
                        ws.MaxDateTimeVisible = dt;
                } else {
                    var hostName = System.Environment.MachineName;

                    // The object initializer runs after the constructor, so RunTimesCount 1
                    // replaces any default the constructor applied.
                    ws = new Workstation(uow, true) {
                        UniqueID = id,
                        HostName = hostName,
                        RunTimesCount = 1
                    };
                }

                // Read from the in-memory object before the commit. For a new record these are the
                // values set by ApplyDefaultValues.
                firstLoginDateTime = ws.FirstRunDateTime;
                maxDateTime = ws.MaxDateTimeVisible;
                uow.CommitChanges();
            }
        }


        #region IWorkstation Members

        /// <summary>
        /// Explicit implementation: visible only through an IDomainObject reference.
        /// </summary>
        int IDomainObject.Oid {
            get { return base.Oid; }
        }

        #endregion
    }
}
