/*
 * Holds a name, a key and two string-to-string dictionaries, main and sub, as a serializable data
 * holder with no logic.
 */
using System;
using System.Collections.Generic;

namespace Dorvetec.GUI.Importer {

    [Serializable]
    public class SavedMapping {
        private string name;
        private string key;
        /// <summary>
        /// Both dictionaries stay null until assigned, and the properties return the dictionary
        /// itself, so a caller's edits change this object.
        /// </summary>
        private Dictionary<string, string> mainMappings;
        private Dictionary<string, string> subMappings;

        public string Name { get { return name; } set { name = value; } }
        public string Key { get { return key; } set { key = value; } }
        public Dictionary<string, string> MainMappings { get { return mainMappings; } set { mainMappings = value; } }
        public Dictionary<string, string> SubMappings { get { return subMappings; } set { subMappings = value; } }
    }
}
