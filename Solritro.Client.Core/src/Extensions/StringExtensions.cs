using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Solritro.Client.Core.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Splits string by new line character
        /// </summary>
        /// <param name="value">String to split</param>
        /// <returns>Fragments</returns>
        public static string[] Lines(this string value)
        {
            if (value == null)
                return new string[0];

            if(value.Trim().Length == 0)
                 return new string[0];

            if(!value.Trim().Contains('\n'))
            {
                return new string[] { value };
            }

            return value.Trim().Replace("\r\r", "\r")
                               .Replace("\r\n", "\n")
                               .Split('\n');
        }

        /// <summary>
        /// Inserts phrase into string
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="startIndex">Start inserting from this index</param>
        /// <param name="value">Text value to insert</param>
        /// <param name="endIndex">End index</param>
        /// <returns>Text with inserted phrase</returns>
        public static string InsertPhrase(this string source, int startIndex, string value, out int endIndex)
        {
            return InsertPhrase(source, startIndex, value, out endIndex, false);
        }

        /// <summary>
        /// Inserts phrase into string
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="startIndex">Start inserting frmo this index</param>
        /// <param name="value">Text value to insert</param>
        /// <param name="endIndex">End index</param>
        /// <param name="addDot">Indicates if dot should be added</param>
        /// <returns>Text with inserted phrase</returns>
        public static string InsertPhrase(this string source, int startIndex, string value, out int endIndex, bool addDot)
        {
            string left, right, text = source;
            int index = startIndex;

            if (index < text.Length)
            {
                left = text.Substring(0, index);
                right = text.Substring(index);
            }
            else
            {
                left = text;
                right = string.Empty;
            }

            if (value.Length > 0)
            {
                if (left.Length > 0)
                {
                    if (!left[left.Length - 1].Equals(' '))
                        if (!left[left.Length - 1].Equals('\n'))
                            left = left + ' ';
                }

                if (addDot)
                {
                    if (left.Length > 1)
                    {
                        if (left[left.Length - 1].Equals(' '))
                            if (!left[left.Length - 2].Equals('.'))
                                if (!left[left.Length - 1].Equals('\n'))
                                    left = left.Substring(0, left.Length - 1) + ". ";
                    }
                }

                if (right.Length > 0)
                {
                    if (!right[0].Equals(' '))
                        right = ' ' + right;
                }
            }

            endIndex = left.Length + value.Length;
            return left + value + right;
        }

        private static Regex _htmlRegex;
        public static string StripHtmlTags(this string source)
        {
            if (_htmlRegex == null)
                _htmlRegex = new Regex("<.*?>", RegexOptions.Compiled);

            return _htmlRegex.Replace(source, string.Empty);
        }

        public static string Params(this string s, params object[] p)
        {
            return String.Format(s, p);
        }
    }
}
