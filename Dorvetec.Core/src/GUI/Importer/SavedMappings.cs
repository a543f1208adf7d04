/*
 * Keeps named saved mappings for each record type. Get creates an empty list the first time a type
 * is asked for. Add replaces an entry with the same name, or appends a new one.
 */
using System;
using System.Collections.Generic;

namespace Dorvetec.GUI.Importer {
	[Serializable()]
	public class SavedMappings {
		private Dictionary<Type, List<SavedMapping>> mappings;

		public SavedMappings() {
			mappings = new Dictionary<Type, List<SavedMapping>>();
		}

		public List<SavedMapping> Get(Type type) {
			if (mappings.ContainsKey(type)) return mappings[type];
			List<SavedMapping> list = new List<SavedMapping>();
			mappings[type] = list;
			return list;
		}

		public void Add(Type type, SavedMapping mapping) {
			List<SavedMapping> list = Get(type);
			for (int i = 0; i < list.Count; i++) {
				if (list[i].Name == mapping.Name) {
					list[i] = mapping;
					return;
				}
			}
			list.Add(mapping);
		}
	}
}
