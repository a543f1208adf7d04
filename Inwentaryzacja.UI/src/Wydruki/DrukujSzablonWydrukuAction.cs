/*
 * Prints the selected fixed assets by filling one stored RTF template per asset and joining the
 * results into one document. The template is read again by ID and decoded as UTF-8, and its
 * closing brace is cut off. The first asset gets the whole template; each later asset gets only
 * the part from the first \pard, preceded by \page. The brace is restored once at the end, before
 * SrodekTrwaly.Otworz receives the text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.GUI;
using Dorvetec.Core.Resources;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Wydruki
{
    /// <summary>
    /// Drukuje zestawienie według wybranego szablonu.
    /// </summary>
    class DrukujSzablonWydrukuAction : BrowserAction<SrodekTrwaly>
    {
        /// <summary>
        /// Must be set before use, because Name reads Szablon.Nazwa and RunImpl reads its ID.
        /// </summary>
        public SzablonWydruku Szablon { get; set; }

        public override string Description
        {
            get { return "Generuje ten wydruk dla zaznaczonych środków trwałych."; }
        }

        public override bool Global
        {
            get { return false; }
        }

        public override Image Icon
        {
            get { return Icons.print; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        public override string Name
        {
            get { return Szablon.Nazwa; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        protected override bool RunImpl()
        {
            string szablon;
            using (IPersistence persistence = Services.Get<IPersistence>())
            {
                 // Only Szablon.ID is used; the template and its content are fetched fresh here.
                 SzablonWydruku temp = persistence.GetById<SzablonWydruku>(Szablon.ID);
                 Zawartosc zawartosc = persistence.GetById<Zawartosc>(temp.ZawartoscID);
                 szablon = Encoding.UTF8.GetString(zawartosc.Bajty);
            }

            // If the trimmed text ends with "}", that brace is dropped and last is set, so a
            // single "}" is appended after all pages instead of one after each.
            bool last = false;
            string przyciety = szablon.TrimEnd();
            if (przyciety.EndsWith("}"))
            {
                szablon = przyciety.Substring(0, przyciety.Length - 1);
                last = true;
            }

            string trescKolejna = szablon;
            if (trescKolejna.Contains(@"\pard"))
            {
                // Later pages repeat the body from the first \pard, leaving out the header before
                // it; with no \pard, the whole template repeats.
                trescKolejna = trescKolejna.Substring(trescKolejna.IndexOf(@"\pard"));
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Browser.SelectedRecords.Count; i++)
            {
                SrodekTrwaly sr = Browser.SelectedRecords[i];

                string str;
                if (i == 0)
                {
                    str = sr.Podstaw(szablon);
                }
                else
                {
                    str = sr.Podstaw(trescKolejna);
                    // \page comes before each record after the first, so records are separated and
                    // the text never ends with a page break.
                    sb.Append(@"\page");
                }

                sb.Append(str);
            }

            if (last) sb.Append("}");

            SrodekTrwaly.Otworz(sb.ToString());
            return true;
        }
    }
}
