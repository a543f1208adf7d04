/*
 * Kinds of asset records: fixed asset, Niskocenny or WNiP.
 */
namespace Inwentaryzacja.DB
{
  public enum STRodzaj
  {
    ŚrodekTrwały,
    Niskocenny,
    WNiP
  }
}
