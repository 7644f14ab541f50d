// Stand-in for the Java runtime's map, as the channel's Android SDK hands it over.
using System.Collections.Generic;

namespace java.util
{
    /// <summary>
    /// A map of text to text, read by containsKey and get as in Java.
    /// </summary>
    public class HashMap : Dictionary<string, string>
    {
        public bool containsKey(string key)
        {
            return ContainsKey(key);
        }

        public string get(string key)
        {
            string value;
            return TryGetValue(key, out value) ? value : null;
        }
    }
}
