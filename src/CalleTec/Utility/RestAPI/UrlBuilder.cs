using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CalleTec.Utility.RestAPI
{
    internal static class UrlBuilder
    {
        public static string Build(Dictionary<string, object> dictionary, bool encode)
        {
            return string.Join("&", dictionary.Select(pair =>
            {
                string key = pair.Key;
                string value = Convert.ToString(pair.Value, CultureInfo.InvariantCulture) ?? string.Empty;
                return encode
                    ? Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(value)
                    : key + "=" + value;
            }));
        }
    }
}
