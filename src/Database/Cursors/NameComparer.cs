using System.Globalization;

namespace Database.Cursors
{
    /// <summary>
    /// Compares schema and table names for a session.
    /// </summary>
    internal class NameComparer
    {
        /// <summary>
        /// Compares two names; 0 when they are equal.
        /// </summary>
        public int Compare(string first, string second, bool ignoreCase)
        {
            return string.Compare(first, second, ignoreCase, CultureInfo.InvariantCulture);
        }
    }
}
