// Added: the one place that reads the setting RALVEREN_SERVER (e.g. http://127.0.0.1:5080), which points
// the app's fixed server addresses at another host; without it every address stays as the code wrote it.
using System;

namespace ralveRen.Utility
{
    public static class ServerSetting
    {
        /// <summary>The address with its scheme and host (and port) replaced by the setting's; path and query kept.</summary>
        public static string Address(string address)
        {
            var server = Environment.GetEnvironmentVariable("RALVEREN_SERVER");
            if (string.IsNullOrEmpty(server)) return address;
            var to = new Uri(server);
            int start = address.IndexOf("://") + 3;
            int end = address.IndexOfAny(new[] { '/', '?' }, start);
            string scheme = address.StartsWith("ws") ? (to.Scheme == "https" ? "wss" : "ws") : to.Scheme;
            return scheme + "://" + to.Authority + (end < 0 ? "" : address.Substring(end));
        }
    }
}
