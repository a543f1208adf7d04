/*
 * Tree browser action that adds one record. In demo mode it refuses once the tree holds 25 nodes.
 * Otherwise it creates a record pre-filled from the current one and inserts it at once inside a
 * new transaction. It then opens the edit form in insert mode, showing the dialog again until a
 * save commits or the user cancels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;
using Dorvetec.Core;
using Resources = Dorvetec.Core.Resources;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Akcja wstawiania
	/// </summary>
	/// <typeparam name="TRecord">Klasa rekordu</typeparam>
	/// <typeparam name="TForm">Klasa RecEdit</typeparam>
	public class TreeBrowserInsert<TRecord, TForm> : TreeAction<TRecord>
		where TRecord : ITreeItem<TRecord>
		where TForm : RecEdit<TRecord>
	{
		/// <summary>
		/// Nazwa akcji
		/// </summary>
		public override string Name
		{
			get { return DorvetecLocale.Current.Browser_Insert; }
		}

		/// <summary>
		/// Tooltip
		/// </summary>
		public override string Description
		{
			get { return DorvetecLocale.Current.Browser_Insert_Hint; }
		}

		/// <summary>
		/// Ikona
		/// </summary>
		public override Image Icon
		{
			get { return Resources.Icons.insert; }
		}

		/// <summary>
		/// Zawsze true
		/// </summary>
		public override bool Global
		{
			get { return true; }
		}

		/// <summary>
		/// Zawsze false
		/// </summary>
		public override bool ReadOnly
		{
			get { return false; }

		}

		/// <summary>
		/// Zawsze false
		/// </summary>
		public override bool Multi
		{
			get { return false; }
		}


		protected override bool RunImpl()
		{
			if (Services.Get<ILicense>().Demo)
			{
				if (Browser.AllNodes.Count() >= 25)
				{
					Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Browser_Demo_Limit.F(25), MessageBoxIcon.Exclamation);
					return false;
				}
			}


			// The form receives this transaction as ParentTransaction, so its validators see the
			// uncommitted insert.
			Transaction tr = Services.BeginTransaction();
			IPersistence p = tr.Get<IPersistence>();
			TForm form = ServicesHelper.Create<TForm>();
			try
			{
				form.ParentTransaction = tr;
				TRecord record = p.New<TRecord>();
				Browser.CopyFromCurrent(Browser.CurrentRecord, record);
				// The record is inserted before the dialog opens, so it already has an ID while
				// being edited. It is reloaded after the insert.
				p.Insert<TRecord>(record);
				p.Reload<TRecord>(record);
				form.Record = record;
				form.InsertMode = true;
				DialogResult dr;
				// OK or Retry attempts an update and commit, and a failure is passed to
				// HandleError before the dialog is shown again with the same record.
				while(true)
				{
					
					dr = form.ShowDialog();
					if (dr == DialogResult.OK || dr == DialogResult.Retry)
					{
						try
						{
							p.Update<TRecord>(form.Record);
							tr.Commit();
							return true;
						}
						catch (Exception e)
						{
							HandleError(e);
						}
					}
					else
					{
						// Any other result removes the pre-inserted row and rolls the transaction
						// back.
						p.Delete<TRecord>(record);
						tr.Rollback();
						return false;
					}
				}



			}
			finally
			{
				// Runs on every exit path, so the browser is reloaded whether the insert was
				// committed or abandoned.
				form.Dispose();
				p.Dispose();
				tr.Dispose();
				Browser.Reload();
			}
		}

		/// <summary>
		/// Wywołuje akcję klawiszem INSERT
		/// </summary>
		/// <param name="e">obiekt</param>
		protected override bool IsShortcut(KeyEventArgs e)
		{
			// Only a plain Insert key triggers this, with no Ctrl, Shift or Alt held.
			return e.KeyCode == Keys.Insert && !e.Control && !e.Shift && !e.Alt;
		}
	}
}
