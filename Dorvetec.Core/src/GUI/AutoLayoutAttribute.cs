using System;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Marks a property laid out by AutoLayout: its label (null = the property description) and its position.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AutoLayoutAttribute : Attribute
	{
		public string Label { get; set; }

		public int Order { get; set; }
	}
}
