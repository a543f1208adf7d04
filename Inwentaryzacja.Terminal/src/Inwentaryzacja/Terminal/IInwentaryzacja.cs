/*
 * Remote calls for server-side settings; Glowny treats a null Locale or Opcje as no update.
 */
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;

namespace Inwentaryzacja.Terminal
{
    public interface IInwentaryzacja : IRemote
    {
        public Locale? PobierzLocale();

        public Opcje? PobierzOpcje();

        public string[][] PobierzSufflery();
    }
}
