using System;
using System.Reflection;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI.Importer {
	/// <summary>
	/// Atrybut określający domyślne pole rekordu podrzędnego dla kolumny mapowania.
	/// </summary>
	/// <remarks>
	/// Jeśli kolumna należy do jakiegoś rekordu pochodnego, można zarządać, aby
	/// z automatu była mapowana do jakiegoś pola rekordu podrzędnego. Użytkownik
	/// bedzie mógł ewentualnie zmienić to ustawienie.
	/// </remarks>
	[AttributeUsage(AttributeTargets.Property)]
	public class DefaultSubfieldAttribute : Attribute {
		private string field;

		/// <summary>
		/// Pole rekordu podrzędnego.
		/// </summary>
		public string Field {
			get { return field; }
		}

		public DefaultSubfieldAttribute(string field) {
			this.field = field;
		}

    /// <summary>
    /// Walks from the given type toward its bases. The first type that declares a public instance
    /// property with this name decides: its attribute's field, or null without looking further.
    /// Returns null if no type declares it.
    /// </summary>
    internal static string Resolve(Type type, string field) {
      while (type != null) {
      	PropertyInfo pi = type.GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
      	if (pi != null) {
      		object[] defaultSubfields = pi.GetCustomAttributes(typeof(DefaultSubfieldAttribute), true);
      		if (defaultSubfields.Length > 0) return (defaultSubfields[0] as DefaultSubfieldAttribute).Field;
      		return null;
      	}
        type = type.BaseType;  
      }
      return null;
    }
	}
}
