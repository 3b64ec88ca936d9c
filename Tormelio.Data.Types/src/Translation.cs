/*
 * Stores translation rows that map a source code to English and German text, and serves lookups
 * from a static in-memory cache. FindText fills the two dictionaries lazily from a short-lived
 * session on first use, then answers from them. Whenever no text applies, it falls back to the
 * code itself. Saving any Translation clears and reloads both dictionaries from that object's
 * session, so later lookups see the edit.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;

namespace Tormelio.Data.Types
{
    public class Translation : TormelioObject
    {
        public Translation(Session session, bool applyDefaults)
            : base(session, applyDefaults) { }

        private Translation(Session session)
            : base(session, false) { }

        public override void ApplyDefaultValues()
        {
        }

        public override string RecordInfo
        {
            get { return Source; }
        }

        private string source;

        /// <summary>
        /// Source is the key in both caches. InitTranslationCache adds entries with Dictionary.Add,
        /// which throws on a repeated key, and the unique index keeps keys distinct.
        /// </summary>
        [Indexed(Unique = true)]
        public string Source
        {
            get { return source; }
            set { SetPropertyValue("Source", ref source, value); }
        }


        private string textEn;

        public string TextEn
        {
            get { return textEn; }
            set { SetPropertyValue("TextEn", ref textEn, value); }
        }

        private string textDe;

        public string TextDe
        {
            get { return textDe; }
            set { SetPropertyValue("TextDe", ref textDe, value); }
        }

        // static members

        public static string DefaultLanguage = "en";

        /// <summary>
        /// Shared by every session and instance; null means not loaded yet, and FindText reloads
        /// when either dictionary is null.
        /// </summary>
        private static Dictionary<string, string> EnText = null;
        private static Dictionary<string, string> DeText = null;

        private static void ClearTranslationCache()
        {
            if (EnText != null)
            {
                EnText.Clear();
            }
            if (DeText != null)
            {
                DeText.Clear();
            }
            EnText = null;
            DeText = null;
        }

        private static void InitTranslationCache(Session session)
        {
            EnText = new Dictionary<string, string>();
            DeText = new Dictionary<string, string>();
            XPCollection<Translation> col = new XPCollection<Translation>(session);
            foreach(Translation t in col)
            {
                // Empty or null texts are skipped, so a row with only one language filled makes
                // the other language fall back to the code.
                if (!String.IsNullOrEmpty(t.TextEn))
                {
                   EnText.Add(t.Source, t.TextEn);
                }
                if (!String.IsNullOrEmpty(t.TextDe))
                {
                    DeText.Add(t.Source, t.TextDe);
                }
            }
        }

        public static string FindText(string code)
        {
           return FindText(DefaultLanguage, code);
        }

       /// <summary>
       /// Returns the code unchanged when it is null or empty, when the language is neither "de"
       /// nor "en" (compared case-sensitively), or when that language's cache has no entry for it.
       /// </summary>
       public static string FindText(string language, string code)
        {
            if (String.IsNullOrEmpty(code))
            {
                return code;
            }

            // The temporary session is disposed right after loading; the dictionaries hold only
            // strings, so they stay usable afterwards.
            if (EnText == null || DeText == null)
            {
                using (Session session = new Session())
                {
                    InitTranslationCache(session);
                }
            }
            string r;
            if (language == "de")
            {
                if (DeText.TryGetValue(code, out r))
                {
                    return r;
                }
                else
                {
                    return code;
                }
            }
            else if (language == "en")
            {
                if (EnText.TryGetValue(code, out r))
                {
                    return r;
                }
                else
                {
                    return code;
                }
            }
            else
            {
                return code;
            }
        }

        protected override void OnSaved()
        {
            base.OnSaved();
            // Clear then rebuild, because the saved row may have changed its Source or texts;
            // reloading through this object's Session picks up the new values.
            ClearTranslationCache();
            InitTranslationCache(Session);
        }

    }
}
