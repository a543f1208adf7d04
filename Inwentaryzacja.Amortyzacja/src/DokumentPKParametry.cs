/*
 * Wizard screen where the user picks a period and clicks "Dalej": posting-order items for that
 * period are gathered under a wait message, then shown as a print preview.
 */
using System;
using System.Windows.Forms;

using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
    public partial class DokumentPKParametry : WizardScreen
    {
        public DokumentPKParametry()
        {
            InitializeComponent();

            // In yearly mode only the year is shown, because PrzygotujPK then adds all twelve
            // months of the chosen year.
            if (Modules.Current.PKRoczny)
                dtOkres.CustomFormat = "yyyy";
        }
       
        protected virtual void btnDalej_Click(object sender, EventArgs e)
        {
            PozycjaPK[] pki;

            using (Services.Get<IGUI>().StartMessage("Trwa zbieranie danych."))
            {
                pki = Dokumenty.PrzygotujPK(dtOkres.Value);
            }

            Dokumenty.WystawPK(pki, dtOkres.Value);
        }
    }
}
