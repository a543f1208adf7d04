/*
 * Shows branch records in a grid and gates editing by role. On load, insert, modify, delete and
 * import are enabled only with no current user or the branch-management role, and three prefix
 * columns hide unless per-branch numbering is on. Data loads through a persistence service bound
 * to the browser's transaction, and designer-wired action events open FiliaForm.
 */
using System;

using System.Windows.Forms;

using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.GUI;
using System.Security.Principal;


namespace Inwentaryzacja.UI
{
	public partial class FiliaBrowser : FiliaBrowserBase
	{

		public FiliaBrowser()
		{
			this.InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// A null user counts as full access, so every gated action stays available when no
			// user is set.
			base.btnInsert.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie filiami");
			base.btnDelete.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie filiami");
			base.btnModify.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie filiami");

			if (DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie filiami"))
			{
				this.AddAction<BrowserImport<Filia>>();
			}

			this.nazwaDataGridViewTextBoxColumn.HeaderText = Locale.Current.Branch_Name;

			// PrefiksLok stays visible either way; only the ST, NC and WNiP prefix columns follow
			// this flag.
			if (!Modules.Current.OsobnaNumeracjaDlaFilii)
			{
				this.PrefiksST.Visible = false;
				this.PrefiksNC.Visible = false;
				this.PrefiksWNiP.Visible = false;
			}


			base.OnLoad(e);
		}

		protected override void LoadData(RecordDataTable<Filia> table)
		{
			using (IPersistence svc = Services.Get<IPersistence>(Transaction))
			{

				Filia[] filie = svc.GetAll<FiliaIlosci>();

				svc.Fill<Filia>(table, filie);
			}
		}

		private void FiliaBrowser_Insert(BrowserBase browser)
		{
			this.RunInsert<FiliaForm>();
		}

		private void FiliaBrowser_Delete(BrowserBase browser)
		{
			this.RunDelete();
		}

		private void FiliaBrowser_View(BrowserBase browser)
		{
			this.RunView<FiliaForm>();
		}

		private void FiliaBrowser_Modify(BrowserBase browser)
		{
			this.RunModify<FiliaForm>();
		}

		protected override void SetCellStyleForPainting(Filia record, int column, System.Windows.Forms.DataGridViewCellStyle style)
		{
			base.SetCellStyleForPainting(record, column, style);

			// This runs after the base styling, so gray overrides it for records without access
			// rights.
			if (!record.CzySaUprawnienia)
			{
				style.ForeColor = System.Drawing.Color.Gray;
			}
		}

	}
}
