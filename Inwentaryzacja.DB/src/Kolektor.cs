/*
 * Ways collector data enters the program: an exchange file or manual entry.
 */
namespace Inwentaryzacja
{
  public enum Kolektor
  {
    Plik_wymiany,
    Ręczne_wprowadzanie
  }
}
