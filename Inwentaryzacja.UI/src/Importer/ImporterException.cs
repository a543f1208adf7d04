using System;

namespace Inwentaryzacja.UI.Importer
{
    /// <summary>
    /// Błąd odczytu danych źródłowych; jego treść jest pokazywana użytkownikowi jako ostrzeżenie.
    /// </summary>
    internal class ImporterException : Exception
    {
        public ImporterException(string message)
            : base(message)
        {
        }
    }
}
