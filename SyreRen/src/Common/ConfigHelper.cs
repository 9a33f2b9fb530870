/*
 * Reads an appSettings value, returning an empty string instead of null when the key is missing.
 */
using System.Configuration;

namespace SyreRen.Common
{
    public static class ConfigHelper
    {
        public static string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }
    }
}
