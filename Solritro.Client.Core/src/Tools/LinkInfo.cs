/*
 * Splits a URL-like string into the part before '?', its scheme before "://", the rest after the
 * scheme, and a dictionary of query parameters.
 */
using System.Collections.Generic;

namespace Solritro.Client.Core.Tools
{
    public class LinkInfo
    {
        private readonly string[] parts;

        public LinkInfo(string url)
        {
            parts = url.Split('?');
            Link = parts[0];
            // Link must contain "://"; otherwise IndexOf returns -1 and Substring throws.
            Protocol = Link.Substring(0, Link.IndexOf("://"));
            GeneralLink = Link.Substring(Link.IndexOf("://") + 3);
            Params = new Dictionary<string, string>();
            if (parts.Length == 2)
            {
                foreach (var s in parts[1].Split('&'))
                {
                    var param = s.Split(new[] { '=' }, 2);
                    if (param.Length == 2)
                    {
                        Params[param[0]] = param[1];
                    }
                }
            }
        }

        public string Link { get; private set; }
        public string Protocol { get; private set; }
        public string GeneralLink { get; private set; }
        public Dictionary<string, string> Params { get; private set; }
    }
}
