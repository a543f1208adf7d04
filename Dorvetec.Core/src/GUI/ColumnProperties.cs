using System;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Stored settings of one browser grid column, keyed by its property name.
	/// </summary>
	[Serializable]
	public class ColumnProperties
	{
		public ColumnProperties(string name)
		{
			Name = name;
			Width = -1;
			DisplayIndex = -1;
			Visible = true;
		}

		public string Name { get; private set; }

		/// <summary>-1 = not stored.</summary>
		public int Width { get; set; }

		/// <summary>-1 = not stored.</summary>
		public int DisplayIndex { get; set; }

		public bool Visible { get; set; }
	}
}
