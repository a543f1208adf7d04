using System.Data.Linq;
using Dorvetec.ServiceProvider;

namespace System.Data.Linq.Mapping {
	/// <summary>Klasa natywna dla źródła mapowania</summary>
	public class MappingSource {
		/// <summary>
		/// Carries no state; exists so mapping-source arguments can be passed.
		/// </summary>
		public MappingSource() {
		}
	}

	/// <summary>Klasa natywna dla atrybutów, wykorzystujących źródło mapowania</summary>
	public class AttributeMappingSource : MappingSource {
		public AttributeMappingSource() {
		}
	}

	/// <summary>Atrybut tabeli</summary>
	public class TableAttribute : Dorvetec.ServiceProvider.TableAttribute {
		/// <summary>
		/// Adds nothing to the base table attribute, so the standard attribute name resolves to
		/// that base behaviour.
		/// </summary>
		public TableAttribute() {
		}
	}

	/// <summary>Atrybut kolumny</summary>
	public class ColumnAttribute : PersistentAttribute {
		/// <summary>Składowa klasy ColumnAttribute</summary>
		public string Storage { get; set; }

		/// <summary>Składowa klasy ColumnAttribute</summary>
		public bool IsPrimaryKey { get; set; }

		/// <summary>Może być nieokreślony</summary>
		public bool CanBeNull { get; set; }
	}

	/// <summary>Atrybut powiązań</summary>
	public class AssociationAttribute : Attribute {
		/// <summary>Składowa klasy AssociationAttribute</summary>
		public string Name { get; set; }

		/// <summary>Składowa klasy AssociationAttribute</summary>
		public string Storage { get; set; }

		/// <summary>Składowa klasy AssociationAttribute</summary>
		public string ThisKey { get; set; }

		/// <summary>Składowa klasy AssociationAttribute</summary>
		public string OtherKey { get; set; }

		/// <summary>Składowa klasy AssociationAttribute</summary>
		public bool IsForeignKey { get; set; }
		
		/// <summary>Składowa klasy AssociationAttribute</summary>
		public string DeleteRule { get; set; }
	}
}
