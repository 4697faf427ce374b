// A small replacement of the maker's library TORLATIX.ValvaRia.Database: database kinds and the
// mapping of their registry texts.
namespace TORLATIX.ValvaRia.Database
{
    using System;

    public enum DatabaseType
    {
        None,
        PostgreSQL,
        SqlServer
    }

    public enum AuthenticationType
    {
        None,
        Password,
        Windows
    }

    /// <summary>
    /// Maps the texts stored in the project registry to the enums (case-insensitive).
    /// </summary>
    public static class TypeConverter
    {
        public static DatabaseType SetDbType(string text)
        {
            return Parse(text, DatabaseType.None);
        }

        public static AuthenticationType GetAuthenticationType(string text)
        {
            return Parse(text, AuthenticationType.None);
        }

        private static T Parse<T>(string text, T fallback) where T : struct
        {
            T value;
            if (Enum.TryParse((text ?? string.Empty).Trim(), true, out value) && Enum.IsDefined(typeof(T), value))
                return value;
            return fallback;
        }
    }
}
