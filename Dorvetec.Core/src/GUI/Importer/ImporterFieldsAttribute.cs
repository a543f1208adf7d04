using System;
using System.Collections.Generic;

namespace Dorvetec.GUI.Importer
{
	/// <summary>
	/// Fields of a record type that the import mapping panel offers (all fields when absent).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class ImporterFieldsAttribute : Attribute
	{
		private readonly string[] fields;

		public ImporterFieldsAttribute(params string[] fields)
		{
			this.fields = fields;
		}

		public IEnumerable<string> Fields
		{
			get { return fields; }
		}
	}
}
