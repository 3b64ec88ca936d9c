// Stand-in for DevExpress XPO: class and member metadata read from the persistent classes by reflection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo.Metadata
{
    /// <summary>
    /// A persistent class: table = class name or [Persistent("X")]; members = public read/write properties
    /// and public fields that are not [NonPersistent] (association collections excluded).
    /// </summary>
    public class XPClassInfo
    {
        private static readonly Dictionary<Type, XPClassInfo> cache = new Dictionary<Type, XPClassInfo>();
        private readonly Dictionary<string, XPMemberInfo> byName;

        public static XPClassInfo GetClassInfo(Type type)
        {
            lock (cache)
            {
                XPClassInfo info;
                if (!cache.TryGetValue(type, out info))
                    cache[type] = info = new XPClassInfo(type);
                return info;
            }
        }

        private XPClassInfo(Type type)
        {
            ClassType = type;
            var persistent = type.GetCustomAttribute<PersistentAttribute>(false);
            TableName = persistent != null && persistent.MapTo != null ? persistent.MapTo : type.Name;
            var members = new List<XPMemberInfo>();
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            // Properties that XPObject itself declares are skipped, so Oid is not among Members
            // here, unlike XPO, whose class info lists its key property among its members.
            foreach (var p in type.GetProperties(flags))
                if (p.DeclaringType != typeof(XPObject) && p.CanRead && p.GetSetMethod(true) != null
                    && p.GetIndexParameters().Length == 0 && IsPersistent(p, p.PropertyType))
                    members.Add(new XPMemberInfo(p, p.PropertyType));
            foreach (var f in type.GetFields(flags))
                if (!f.IsInitOnly && IsPersistent(f, f.FieldType))
                    members.Add(new XPMemberInfo(f, f.FieldType));
            Members = members.AsReadOnly();
            byName = members.ToDictionary(m => m.Name);
        }

        private static bool IsPersistent(MemberInfo m, Type t)
        {
            return !m.IsDefined(typeof(NonPersistentAttribute), true) && !typeof(XPCollection).IsAssignableFrom(t);
        }

        public Type ClassType { get; private set; }
        public string TableName { get; private set; }
        public IList<XPMemberInfo> Members { get; private set; }

        public XPMemberInfo FindMember(string name)
        {
            XPMemberInfo m;
            return byName.TryGetValue(name, out m) ? m : null;
        }

        /// <summary>The reference member of this class that is the other end of the named association.</summary>
        internal XPMemberInfo FindAssociationReference(string associationName, Type ownerType)
        {
            return Members.FirstOrDefault(m => m.AssociationName == associationName && m.ReferenceType != null
                && m.ReferenceType.IsAssignableFrom(ownerType));
        }

        internal XPObject CreateObject(Session session)
        {
            return (XPObject)Activator.CreateInstance(ClassType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { session }, null);
        }
    }

    public class XPMemberInfo
    {
        private readonly PropertyInfo property;
        private readonly FieldInfo field;
        private readonly object nullValue;

        internal XPMemberInfo(MemberInfo member, Type memberType)
        {
            property = member as PropertyInfo;
            field = member as FieldInfo;
            Name = member.Name;
            MemberType = memberType;
            var persistent = member.GetCustomAttribute<PersistentAttribute>(true);
            ColumnName = persistent != null && persistent.MapTo != null ? persistent.MapTo : member.Name;
            var indexed = member.GetCustomAttribute<IndexedAttribute>(true);
            Indexed = indexed != null;
            Unique = indexed != null && indexed.Unique;
            var association = member.GetCustomAttribute<AssociationAttribute>(true);
            AssociationName = association == null ? null : association.Name;
            IsAggregated = member.IsDefined(typeof(AggregatedAttribute), true);
            var nullAttr = member.GetCustomAttribute<NullValueAttribute>(true);
            nullValue = nullAttr == null ? null : nullAttr.Value;
            if (typeof(XPObject).IsAssignableFrom(memberType))
                ReferenceType = memberType;
            var size = member.GetCustomAttribute<SizeAttribute>(true);
            SqlType = GetSqlType(Nullable.GetUnderlyingType(memberType) ?? memberType, size == null ? 100 : size.Size);
        }

        public string Name { get; private set; }
        public string ColumnName { get; private set; }
        public Type MemberType { get; private set; }
        public Type ReferenceType { get; private set; }
        public string AssociationName { get; private set; }
        public bool IsAggregated { get; private set; }
        public bool Indexed { get; private set; }
        public bool Unique { get; private set; }
        internal string SqlType { get; private set; }

        private static string GetSqlType(Type t, int size)
        {
            if (typeof(XPObject).IsAssignableFrom(t) || t.IsEnum || t == typeof(int) || t == typeof(long)
                || t == typeof(short) || t == typeof(byte))
                return "INTEGER";
            if (t == typeof(bool)) return "BIT";
            if (t == typeof(DateTime)) return "DATETIME";
            if (t == typeof(decimal)) return "NUMERIC";
            if (t == typeof(double) || t == typeof(float)) return "DOUBLE";
            if (t == typeof(byte[])) return "BLOB";
            return size > 0 ? "NVARCHAR(" + size + ")" : "TEXT";
        }

        public object GetValue(object obj)
        {
            return property != null ? property.GetValue(obj, null) : field.GetValue(obj);
        }

        public void SetValue(object obj, object value)
        {
            if (property != null)
                property.SetValue(obj, value, null);
            else
                field.SetValue(obj, value);
        }

        /// <summary>Member value as stored in the column (references by Oid, NullValue as NULL).</summary>
        internal object ToStore(object value)
        {
            if (value == null || (nullValue != null && Equals(ToMember(nullValue, null), value)))
                return null;
            var obj = value as XPObject;
            if (obj != null) return obj.Oid == -1 ? (object)null : obj.Oid;
            if (value is Enum) return Convert.ToInt64(value);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is decimal) return ((decimal)value).ToString(CultureInfo.InvariantCulture);
            if (value is Guid) return value.ToString();
            return value;
        }

        /// <summary>A column value converted to the member type (references resolved through the session).</summary>
        internal object ToMember(object value, Session session)
        {
            if (value == null || value is DBNull)
                value = nullValue;
            Type t = Nullable.GetUnderlyingType(MemberType) ?? MemberType;
            if (value == null)
                return MemberType.IsValueType && Nullable.GetUnderlyingType(MemberType) == null ? Activator.CreateInstance(MemberType) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (ReferenceType != null)
                return session.GetObjectByKey(ReferenceType, Convert.ToInt32(value), true);
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (t == typeof(Guid)) return new Guid(value.ToString());
            if (t == typeof(DateTime) && value is string)
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }
}
