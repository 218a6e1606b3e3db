/*
 * Reads typed values from the application's configuration appSettings and returns the named
 * database connection string.
 */
using System;
using System.Configuration;

namespace zalraria.utils
{
    public static class AppSettingsHelper
    {
        public static T GetValue<T>(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            // A missing or blank setting yields default(T), such as 0 for int; other text goes
            // through Convert.ChangeType, which throws if it cannot parse.
            return string.IsNullOrWhiteSpace(value) ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }

        public static string ConnectionString
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["ZalraRiaDbContext"].ConnectionString;
            }
        }

        public static int GetRecordsTimeout
        {
            get
            {
                // An absent setting gives 0.
                return GetValue<int>("GetRecordsTimeout");
            }
        }
    }
}
