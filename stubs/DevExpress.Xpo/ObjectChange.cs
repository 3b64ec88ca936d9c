// Stand-in for DevExpress XPO: object change notification of a session.
using System;

namespace DevExpress.Xpo
{
    public enum ObjectChangeReason
    {
        Reset,
        PropertyChanged,
        ObjectDeleted,
        ObjectSaved
    }

    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(Session session, object obj, ObjectChangeReason reason, string propertyName, object oldValue, object newValue)
        {
            Session = session;
            Object = obj;
            Reason = reason;
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public Session Session { get; private set; }
        public object Object { get; private set; }
        public ObjectChangeReason Reason { get; private set; }
        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);
}
