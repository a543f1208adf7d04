using System;

namespace Dorvetec.Reports
{
	/// <summary>
	/// Orientacja strony raportu
	/// </summary>
	[Serializable]
	public enum ReportLayout
	{
		Portret,
		Pejzaż
	}

	/// <summary>
	/// Wyrównanie kolumny raportu
	/// </summary>
	[Serializable]
	public enum ColumnLayout
	{
		Lewa,
		Środek,
		Prawa
	}

	/// <summary>
	/// Rola kolumny w raporcie: zwykła, grupowanie po kolumnie albo sumowanie kolumny
	/// </summary>
	[Serializable]
	public enum Grouping
	{
		Brak,
		Grupowanie,
		Sumowanie
	}
}
