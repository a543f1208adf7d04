using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	/// <summary>
	/// Usługa drukowania
	/// </summary>
	public class Printer : ServiceBase, IPrint
	{
		public override void InitializeService(Transaction tr, IConfiguration configuration)
		{
			base.InitializeService(tr, configuration);
		}

		/// <summary>
		/// Przygotowuje wydruk zgodnie z zadanym projektem
		/// </summary>
		/// <param name="design">Projekt wydruku</param>
		/// <returns>Obiekt instancji wydruku gotowy do wyświetlenia w oknie podglądu</returns>
		public IPrintInstance Prepare(IPrintPage design)
		{
			return Prepare(design, null);
		}

		/// <summary>
		/// Przygotowuje wydruk zgodnie z zadanym projektem według bieżącego wiersza danych
		/// </summary>
		/// <param name="design">Projekt wydruku</param>
		/// <param name="parent">Dane wiersza</param>
		/// <returns>Obiekt instancji wydruku gotowy do wyświetlenia w oknie podglądu</returns>
		public IPrintInstance Prepare(IPrintPage design, IRow parent)
		{
			// The parent row may be null; the parameterless overload passes null.
			PrintInstance ins = new PrintInstance(this, design, parent);
			return ins;
		}

		/// <summary>
		/// Przygotowuje wydruk zgodnie z zadanym projektem dla zadanych wierszy. Strona drukowana jest dla każdego wiersza
		/// </summary>
		/// <param name="design">Projekt wydruku</param>
		/// <param name="rows">Wiersze danych</param>
		/// <returns>Obiekt instancji wydruku gotowy do wyświetlenia w oknie podglądu</returns>
		public IPrintInstance Prepare<U>(IPrintPage design, IEnumerable<U> rows) where U : IRow
		{
			// Wraps the design so that one page is produced per row; the wrapper is passed with a
			// null parent because the rows carry the data.
			MultipageDesign md = new MultipageDesign(design);
			md.SetRows(rows);
			PrintInstance ins = new PrintInstance(this, md, null);
			return ins;
		}

		/// <summary>
		/// Przygotowuje wydruk zgodnie z zadanym projektem usługi
		/// </summary>
		/// <typeparam name="T">Typ usługi</typeparam>
		/// <returns>Obiekt instancji wydruku gotowy do wyświetlenia w oknie podglądu</returns>
		public IPrintInstance Prepare<T>() where T : IPrintPage
		{
			// Creates a new design instance of T on every call, so no state is shared between
			// prints.
			return Prepare(ServicesHelper.Create<T>());
		}

		/// <summary>
		/// Przygotowuje wydruk zgodnie z zadanym projektem usługi według bieżącego wiersza danych
		/// </summary>
		/// <typeparam name="T">Typ usługi</typeparam>
		/// <param name="parent">Dane wiersza</param>
		/// <returns>Obiekt instancji wydruku gotowy do wyświetlenia w oknie podglądu</returns>
		public IPrintInstance Prepare<T>(IRow parent) where T : IPrintPage
		{
			return Prepare(ServicesHelper.Create<T>(), parent);
		}

		/// <summary>
		/// Przygotowuje wydruk zgodnie z zadanym projektem usługi dla zadanych wierszy. Strona drukowana jest dla każdego wiersza
		/// </summary>
		/// <typeparam name="T">Typ usługi</typeparam>
		/// <param name="rows">Wiersze danych</param>
		/// <returns>Obiekt instancji wydruku gotowy do wyświetlenia w oknie podglądu</returns>
		public IPrintInstance Prepare<T, U>(ICollection<U> rows) where T : IPrintPage where U : IRow
		{
			// An ICollection of rows is passed on as an IEnumerable to the per-row overload, so
			// each row gets its own page.
			return Prepare<U>(ServicesHelper.Create<T>(), rows);
		}
	}
}
