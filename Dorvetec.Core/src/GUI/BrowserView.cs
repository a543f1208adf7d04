using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Klasa pomocnicza do podgl¹du rekordu w formularzu
    /// <para>
    /// <typeparamref name="TFormRecord"/> musi dziedziczyæ po <typeparamref name="TRecord"/>
    /// </para>
    /// </summary>
    /// <typeparam name="TRecord">Rodzaj rekordu w przegl¹darce</typeparam>
    /// <typeparam name="TFormRecord">Rodzaj rekordu w formularzu</typeparam>
    /// <typeparam name="TForm">Rodzaj formularza edycji</typeparam>
    public class BrowserViewCovariant<TRecord, TFormRecord, TForm> : BrowserViewAbstract<TRecord, TFormRecord, TForm>
        where TRecord : IRecord
        where TFormRecord : TRecord
        where TForm : RecEdit<TFormRecord> 
    {
        /// <summary>
        /// The double cast through object is needed because the compiler won't cast a type
        /// parameter straight to another; it holds because TFormRecord derives from TRecord.
        /// </summary>
        protected override TFormRecord Convert(TRecord record)
        {
            return (TFormRecord)(object)record;
        }
    }

    /// <summary>
    /// Podgl¹d rekordu w formularzu
    /// </summary>
    public class BrowserView<TRecord, TForm> : BrowserViewCovariant<TRecord, TRecord, TForm>
        where TRecord : IRecord
        where TForm : RecEdit<TRecord>
    {
    }
}
