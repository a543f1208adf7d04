/*
 * States a fixed asset record moves through, from active to transferred.
 */
namespace Inwentaryzacja.DB
{
  public enum STStan
  {
    Aktywny,
    Zinwentaryzowany,
    Zlikwidowany,
    Nieaktywny,
    Inwentaryzowany,
    Przekazany
  }
}
