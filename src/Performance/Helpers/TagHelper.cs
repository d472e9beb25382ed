using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CALBEREL.Atlas.Performance.Helpers
{
    /// <summary>
    /// Helper methods for working with performance counter tags following Windows naming conventions.
    /// </summary>
    internal static class TagHelper
    {
        /// <summary>
        /// Maximum instance name length allowed by Windows Performance Counters
        /// </summary>
        private const int MaxWindowsInstanceNameLength = 80;

        /// <summary>
        /// Reserved instance name for total aggregation in Windows
        /// </summary>
        private const string TotalInstanceName = "_Total";

        /// <summary>
        /// Generates a Windows Performance Counter instance name from tags.
        /// Follows Microsoft Performance Counter instance naming conventions.
        ///
        /// Format examples:
        /// - No tags → "_Total"
        /// - Single tag: {"Error", "Timeout"} → "Error:Timeout"
        /// - Multiple tags: {"Endpoint", "/api/users", "Method", "GET"} → "Endpoint:_api_users|Method:GET"
        ///
        /// Windows Performance Counters uses the instance name to identify different counter instances
        /// within the same counter. Multiple tags allow multi-dimensional analysis (e.g., per endpoint per method).
        /// </summary>
        /// <param name="tags">Dictionary of tag key-value pairs</param>
        /// <returns>Windows-compatible instance name</returns>
        public static string GenerateInstanceName(IReadOnlyCollection<KeyValuePair<string, object>> tags)
        {
            // Both null and empty map to "_Total", the name the template's untagged aggregate
            // uses.
            if (tags == null || tags.Count == 0)
                return TotalInstanceName;

            // Fast path: compute the cache key of the tags
            string tagKey = ComputeTagKey(tags);

            // Check cache
            if (_instanceNameCache.TryGetValue(tagKey, out var cachedName))
                return cachedName;

            // Cache miss: generate name
            var instanceName = GenerateInstanceNameSlow(tags);

            // Cache result
            _instanceNameCache.TryAdd(tagKey, instanceName);

            return instanceName;
        }

        /// <summary>
        /// Computes the cache key of a tag combination: the keys and value texts it is named from
        /// </summary>
        private static string ComputeTagKey(IReadOnlyCollection<KeyValuePair<string, object>> tags)
        {
            // Tags are ordered by key so the key does not depend on the order they were added
            var sb = new StringBuilder();
            foreach (var tag in tags.OrderBy(t => t.Key))
                sb.Append(tag.Key).Append('\u0001').Append(tag.Value).Append('\u0002');
            return sb.ToString();
        }

        /// <summary>
        /// Generates instance name following Windows conventions (slow path for cache miss).
        /// </summary>
        private static string GenerateInstanceNameSlow(IReadOnlyCollection<KeyValuePair<string, object>> tags)
        {
            // Tags are ordered by key so the name does not depend on the order they were added
            var orderedTags = tags.OrderBy(t => t.Key).ToList();

            // Build instance name using Windows conventions:
            // - Key:Value pairs separated by consistent delimiters
            // - Escape special characters that have meaning in Windows Performance Counters
            var sb = new StringBuilder();
            bool firstPair = true;

            foreach (var tag in orderedTags)
            {
                if (!firstPair)
                {
                    sb.Append('|'); // Pipe separator between key-value pairs
                }
                firstPair = false;

                // Add key with colon separator
                string escapedKey = ValidateAndEscapeTagKey(tag.Key);
                sb.Append(escapedKey);
                sb.Append(':');

                // Add value with escaping
                string escapedValue = EscapeTagValue(tag.Value);
                sb.Append(escapedValue);
            }

            string result = sb.ToString();

            // Validate length constraint (Windows max: 80 characters)
            if (result.Length > MaxWindowsInstanceNameLength)
            {
                // Long names are cut to 77 characters plus "...", giving exactly 80. Tag sets that
                // only differ after that point share one instance name and so one counter.
                result = result.Substring(0, MaxWindowsInstanceNameLength - 3) + "...";
            }

            return result;
        }

        /// <summary>
        /// Validates tag key and escapes it for Windows Performance Counter instance naming.
        /// Tag key is always escaped as it appears in every instance.
        /// </summary>
        private static string ValidateAndEscapeTagKey(string key)
        {
            // A null or whitespace key throws here, but only on a cache miss; a cached key
            // returns its name without this check.
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Tag key cannot be null or empty.");
            }

            // Escape prohibited characters for Windows Performance Counter instances
            // Based on Microsoft guidance: "Instance names should avoid these characters"
            // https://learn.microsoft.com/en-us/troubleshoot/windows/win32/naming-counters-and-instances#instances
            string escapedKey = key;

            // Replace space with underscore (space explicitly mentioned as prohibited)
            escapedKey = escapedKey.Replace(' ', '_');

            // Escape prohibited characters: \ / " ' ( )
            // Period (.) is technically allowed but discouraged - allowing it as intended design
            escapedKey = escapedKey
                .Replace('\\', '_')
                .Replace('/', '_')
                .Replace('"', '_')
                .Replace('\'', '_')
                .Replace('(', '_')
                .Replace(')', '_');

            return escapedKey;
        }

        /// <summary>
        /// Escapes tag value for Windows Performance Counter instance naming
        /// </summary>
        private static string EscapeTagValue(object value)
        {
            if (value == null)
                return "null";

            // ToString can return null for some types, so it falls back to the same "null" text
            // used for a null value.
            string strValue = value.ToString() ?? "null";

            // Escape prohibited characters for Windows Performance Counter instances
            // Based on Microsoft guidance for instance naming
            // Period (.) is technically allowed but discouraged - allowing it as intended design
            string escapedValue = strValue
                .Replace('|', '_')
                .Replace(':', '_')
                .Replace('\\', '_')
                .Replace('/', '_')
                .Replace('"', '_')
                .Replace('\'', '_')
                .Replace('(', '_')
                .Replace(')', '_')
                .Replace(' ', '_');

            return escapedValue;
        }

        /// <summary>
        /// Validates whether a tag key is valid for use in performance counters
        /// </summary>
        /// <param name="key">The tag key to validate</param>
        /// <returns>True if valid, false otherwise</returns>
        public static bool IsValidTagKey(string? key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return false;

            // Key should be alphanumeric, underscore, or period
            foreach (char c in key)
            {
                // This check is stricter than the escaping in GenerateInstanceName and is not
                // called there, so keys it rejects are still accepted when names are built.
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Cache for instance names based on tag combinations
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _instanceNameCache = new();

        /// <summary>
        /// Clears the instance name cache (useful for testing and memory management)
        /// </summary>
        public static void ClearCache()
        {
            // Clearing only affects names produced later; existing template instances keep the
            // dictionary keys they already have.
            _instanceNameCache.Clear();
        }
    }
}
