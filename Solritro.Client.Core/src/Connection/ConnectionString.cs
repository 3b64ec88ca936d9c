/*
 * Parses a semicolon-separated list of key=value pairs into a dictionary and writes it back in the
 * same form. SqliteConnectionString exposes the "Data Source" and "Password" entries as
 * properties. Its two static helpers read or replace the "Data Source" segment of a raw string
 * without building a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace Solritro.Client.Core.Connection
{
    public abstract class AbstractConnectionString
    {
        private readonly Dictionary<string, string> parts = new Dictionary<string, string>();

        protected AbstractConnectionString(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            var parts = text.Contains(';') ? text.Split(';') : new[] {text};
            foreach (var s in parts)
            {
                if (s.Contains('='))
                {
                    // Only the first '=' splits a segment, so "Password=a=b" stores "a=b".
                    // Segments without '=' are skipped, and a repeated key makes Dictionary.Add
                    // throw. The local array shadows the field, which is why the field is written
                    // through this.parts.
                    var ps = s.Split(new[] { '=' }, 2);
                    this.parts.Add(ps[0], ps[1]);
                }
            }
        }

        public override string ToString()
        {
            var result = "";
            foreach (var p in parts)
            {
                var part = string.Format("{0}={1}", p.Key, p.Value);
                // Pairs come out in the dictionary's enumeration order, joined by ';' with no
                // trailing separator.
                if (result.Length > 0) result += ";" + part;
                else result = part;
            }
            return result;
        }

        public string this[string key]
        {
            // Reading an absent key throws KeyNotFoundException, which AddIfMissing avoids by
            // inserting an empty value; the setter adds or replaces.
            get { return parts[key]; }
            set { parts[key] = value; }
        }

        public void Add(string key, string value)
        {
            parts.Add(key, value);
        }

        protected void AddIfMissing(string key)
        {
            if (!parts.Keys.Contains(key))
            {
                parts.Add(key, string.Empty);
            }
        }
    }

    public class SqliteConnectionString : AbstractConnectionString
    {
        public SqliteConnectionString(string text) : base(text)
        {
        }

        public string Database
        {
            get { return this["Data Source"]; }
            set { this["Data Source"] = value; }
        }

        public string Password
        {
            get { return this["Password"]; }
            set { this["Password"] = value; }
        }

        public static string GetDatabaseFile(string connection)
        {
            var parts = connection.Split(';');
            foreach (var s in parts)
            {
                // The first segment that contains this text wins, matched case-sensitively: "Data
                // Source=a.db;Password=x" yields "a.db".
                if (s.Contains("Data Source="))
                {
                    return s.Split(new[] { '=' }, 2)[1];
                }
            }
            return string.Empty;
        }

        public static string SetDatabaseFile(string connection, string file)
        {
            var parts = connection.Split(';');
            for (var i = 0; i < parts.Length; i++)
            {
                if (parts[i].Contains("Data Source="))
                {
                    parts[i] = "Data Source=" + file;
                    return string.Join(";", parts);
                }
            }
            // When no segment matches, the result is empty rather than the unchanged input.
            return string.Empty;
        }
    }
}
