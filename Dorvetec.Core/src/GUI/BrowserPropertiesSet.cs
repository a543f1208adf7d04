/*
 * Serializable list of BrowserProperties with one entry per browser type name. Get returns the
 * stored entry for a type, or creates and stores a new one. AddOrReplace overwrites entries with a
 * matching name, or appends when none matches.
 */
using System;
using System.Collections.Generic;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Zbior parametrow przegladarek
    /// </summary>
    [Serializable]
    class BrowserPropertiesSet
    {
        List<BrowserProperties> browsers;

        public BrowserPropertiesSet()
        {
            browsers = new List<BrowserProperties>();
        }

        public BrowserProperties Get(Type browserType)
        {
            // Lookup compares full type names, so a stored entry matches any type with the same
            // full name.
            string typeName = browserType.FullName;
            foreach (BrowserProperties props in browsers)
            {
                if (props.BrowserTypeName == typeName)
                    return props;
            }
            BrowserProperties created = new BrowserProperties(browserType);
            browsers.Add(created);
            return created;
        }

        public void AddOrReplace(BrowserProperties props)
        {
            bool found = false;
            // The loop does not stop at the first match, so every entry with that name is
            // replaced.
            for (int i = 0; i < browsers.Count; i++)
            {
                BrowserProperties existing = browsers[i];
                if (existing.BrowserTypeName == props.BrowserTypeName)
                {
                    browsers[i] = props;
                    found = true;
                }
            }
            // With no matching name the settings are appended as a new entry.
            if (!found)
            {
                browsers.Add(props);
            }
        }
    }
}
