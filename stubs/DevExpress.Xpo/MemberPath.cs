// Stand-in for DevExpress XPO: member paths such as "EntryUser.Name" and "Category!Key" (the key of a reference),
// read and written on objects, and exposed as property descriptors for data binding.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DevExpress.Xpo
{
    internal static class MemberPath
    {
        private const string KeySuffix = "!Key";

        private static MemberInfo Find(Type type, string name)
        {
            return (MemberInfo)type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
        }

        private static Type TypeOf(MemberInfo m)
        {
            return m is PropertyInfo ? ((PropertyInfo)m).PropertyType : ((FieldInfo)m).FieldType;
        }

        private static object Read(object obj, string name)
        {
            var m = Find(obj.GetType(), name);
            if (m == null) throw new ArgumentException("Unknown member " + name + " of " + obj.GetType().Name);
            return m is PropertyInfo ? ((PropertyInfo)m).GetValue(obj, null) : ((FieldInfo)m).GetValue(obj);
        }

        public static object GetValue(object obj, string path)
        {
            foreach (var segment in path.Split('.'))
            {
                if (obj == null) return null;
                if (segment.EndsWith(KeySuffix))
                {
                    var reference = Read(obj, segment.Substring(0, segment.Length - KeySuffix.Length)) as XPObject;
                    return reference == null ? null : (object)reference.Oid;
                }
                obj = Read(obj, segment.TrimEnd('!'));
            }
            return obj;
        }

        /// <summary>Sets the last member of the path; "Ref!Key" looks the object up by key (null, DBNull or "" clear it).</summary>
        public static void SetValue(object obj, string path, object value)
        {
            int dot = path.LastIndexOf('.');
            if (dot > 0)
            {
                obj = GetValue(obj, path.Substring(0, dot));
                path = path.Substring(dot + 1);
            }
            if (obj == null) return;
            bool isKey = path.EndsWith(KeySuffix);
            string name = isKey ? path.Substring(0, path.Length - KeySuffix.Length) : path;
            var member = Find(obj.GetType(), name);
            if (member == null) throw new ArgumentException("Unknown member " + name + " of " + obj.GetType().Name);
            Type type = TypeOf(member);
            if (value is DBNull || (value is string && ((string)value).Length == 0 && type != typeof(string)))
                value = null;
            if (isKey)
                value = value == null ? null : ((XPObject)obj).Session.GetObjectByKey(type, value);
            else if (value != null && !type.IsInstanceOfType(value))
            {
                Type target = Nullable.GetUnderlyingType(type) ?? type;
                value = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            if (member is PropertyInfo)
                ((PropertyInfo)member).SetValue(obj, value, null);
            else
                ((FieldInfo)member).SetValue(obj, value);
        }

        public static MemberInfo FindLast(Type type, string path, out bool isKey)
        {
            isKey = false;
            MemberInfo member = null;
            foreach (var segment in path.Split('.'))
            {
                if (type == null) return null;
                isKey = segment.EndsWith(KeySuffix);
                member = Find(type, isKey ? segment.Substring(0, segment.Length - KeySuffix.Length) : segment.TrimEnd('!'));
                type = member == null ? null : TypeOf(member);
            }
            return member;
        }

        public static Type GetMemberType(Type type, string path)
        {
            bool isKey;
            var member = FindLast(type, path, out isKey);
            return member == null ? typeof(object) : isKey ? typeof(int?) : TypeOf(member);
        }
    }

    /// <summary>A bindable property descriptor for a member path ("Name", "EntryUser.Name", "Category!Key").</summary>
    public class XPPropertyDescriptor : PropertyDescriptor
    {
        private readonly Type componentType;
        private readonly Type propertyType;
        private readonly bool readOnly;
        private readonly bool exists;
        private readonly Dictionary<object, PropertyChangedEventHandler> hooks = new Dictionary<object, PropertyChangedEventHandler>();

        public XPPropertyDescriptor(Type componentType, string path)
            : base(path, null)
        {
            this.componentType = componentType;
            propertyType = MemberPath.GetMemberType(componentType, path);
            bool isKey;
            var member = MemberPath.FindLast(componentType, path, out isKey);
            var property = member as PropertyInfo;
            exists = member != null;
            readOnly = member == null || (property != null && property.GetSetMethod() == null)
                || (member is FieldInfo && ((FieldInfo)member).IsInitOnly);
        }

        public override Type ComponentType { get { return componentType; } }
        public override Type PropertyType { get { return propertyType; } }
        public override bool IsReadOnly { get { return readOnly; } }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }

        // A path the class does not have (e.g. a column list written for another version) reads as null.
        public override object GetValue(object component)
        {
            return component == null || !exists ? null : MemberPath.GetValue(component, Name);
        }

        public override void SetValue(object component, object value)
        {
            MemberPath.SetValue(component, Name, value);
            OnValueChanged(component, EventArgs.Empty);
        }

        public override void AddValueChanged(object component, EventHandler handler)
        {
            base.AddValueChanged(component, handler);
            var notifier = component as INotifyPropertyChanged;
            if (notifier != null && !hooks.ContainsKey(component))
            {
                PropertyChangedEventHandler hook = (s, e) => OnValueChanged(s, EventArgs.Empty);
                hooks[component] = hook;
                notifier.PropertyChanged += hook;
            }
        }

        public override void RemoveValueChanged(object component, EventHandler handler)
        {
            base.RemoveValueChanged(component, handler);
            PropertyChangedEventHandler hook;
            if (GetValueChangedHandler(component) == null && hooks.TryGetValue(component, out hook))
            {
                ((INotifyPropertyChanged)component).PropertyChanged -= hook;
                hooks.Remove(component);
            }
        }
    }
}
