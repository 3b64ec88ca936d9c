using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solritro.Client.Core.Gui
{
    public abstract class EnumBaseType<T> where T: EnumBaseType<T>
    {
        /// <summary>
        /// Enum item key
        /// </summary>
        public int Key { get; private set; }

        /// <summary>
        /// Enum item name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Enum Name
        /// </summary>
        private string EnumName { get; set; }

        protected static Dictionary<string, List<T>> enumValuesDict = new Dictionary<string, List<T>>();

        /// <summary>
        /// Enum constructor that automatically fills Key field
        /// </summary>
        /// <param name="name">Name</param>
        public EnumBaseType(string name)
        {
            EnumName = typeof(T).Name;

            Name = name;
            Key = EnumValues.Count + 1;

            EnumValues.Add((T)this);
        }

        /// <summary>
        /// Enum constructor
        /// </summary>
        /// <param name="key">Code</param>
        /// <param name="name">Name</param>
        public EnumBaseType(int key, string name)
        {
            EnumName = typeof(T).Name;

            Key = key;
            Name = name;

            EnumValues.Add((T)this);
        }

        /// <summary>
        /// Holds all enum values
        /// </summary>
        private List<T> EnumValues
        {
            get
            {
                if (!enumValuesDict.ContainsKey(EnumName))
                    enumValuesDict.Add(EnumName, new List<T>());

                return enumValuesDict[EnumName];
            }
        }

        /// <summary>
        /// Returns all enum values
        /// </summary>
        /// <returns></returns>
        protected internal static ReadOnlyCollection<T> GetBaseItems()
        {
            return enumValuesDict[typeof(T).Name].AsReadOnly();
        }

        /// <summary>
        /// Searches and returns enum object by key
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>Enum object or null if not found</returns>
        protected internal static T GetBaseByKey(int key)
        {
            foreach (T existing in enumValuesDict[typeof(T).Name])
            {
                if (existing.Key == key)
                    return existing;
            }

            return null;
        }

        /// <summary>
        /// Searches and returns enum object by name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Enum object or null if not found</returns>
        protected internal static T GetBaseByName(string name)
        {
            foreach (T existing in enumValuesDict[typeof(T).Name])
            {
                if (existing.Name == name)
                    return existing;
            }

            return null;
        }

        /// <summary>
        /// Returns string representation of enum object
        /// </summary>
        /// <returns>Name</returns>
        public override string ToString()
        {
            return Name;
        }
    }
}
