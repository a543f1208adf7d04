/*
 * Closes the generic record editor over Grupa as a named class.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using Dorvetec.GUI;

	public class GrupaFormBase : RecEdit<Grupa> { }
}
