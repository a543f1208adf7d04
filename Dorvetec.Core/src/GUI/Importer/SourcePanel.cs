/*
 * First importer wizard screen. It localises its texts, and on Next it builds a ParamsPanel, gives
 * it the data source matching the checked radio button along with the writer it holds, and shows
 * that panel as the GUI content.
 */
using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI.Importer
{
    public partial class SourcePanel : WizardScreen
    {
        /// <summary>
        /// Handed on as-is to the parameters screen, so set it before Next is clicked.
        /// </summary>
        public RecordWriter writer;

        public SourcePanel()
            : base()
        {
            InitializeComponent();

            lblTytul.Text = DorvetecLocale.Current.Browser_Import_Source_Title;
            lblOpis.Text = DorvetecLocale.Current.Browser_Import_Source_Description;
            rbExcel.Text = DorvetecLocale.Current.Browser_Import_Source_Excel;
            rbSQL.Text = DorvetecLocale.Current.Browser_Import_Source_SQL;
            rbCSV.Text = DorvetecLocale.Current.Browser_Import_Source_CSV;
            rbClipboard.Text = DorvetecLocale.Current.Browser_Import_Source_Clipboard;
            lblPodsumowanie.Text = DorvetecLocale.Current.Browser_Import_Source_Next;
        }

        private void btnDalej_Click(object sender, EventArgs e)
        {
            // The radio buttons are mutually exclusive, so at most one of the checks below assigns
            // source.
            ParamsPanel p = ServicesHelper.Create<ParamsPanel>();

            if (rbExcel.Checked)
                p.source = ServicesHelper.Create<ExcelDataSource>();
            if (rbClipboard.Checked)
                p.source = ServicesHelper.Create<ClipboardDataSource>();
            if (rbCSV.Checked)
                p.source = ServicesHelper.Create<CSVDataSource>();

            p.writer = writer;

            Services.Get<IGUI>().Content = p;
        }
    }
}
