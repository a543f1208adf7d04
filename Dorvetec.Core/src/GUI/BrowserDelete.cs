/*
 * Deletes the rows selected in a browser after one or two confirmations, then reloads the browser.
 * The deletes run inside the browser's transaction or inside one the action opens itself.
 * BrowserDeleteAbstract holds the whole flow, BrowserDeleteCovariant supplies the record
 * conversion as a cast, and BrowserDelete<TRecord> uses one type for both sides.
 */
#region |  Using Directives  |

using System;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

#endregion

namespace Dorvetec.GUI
{
	// Abstract class for deleting db rows
	public abstract class BrowserDeleteAbstract<TBrowserRecord, TActionRecord> : BrowserAction<TBrowserRecord, TActionRecord>
		where TBrowserRecord : IRecord
		where TActionRecord : IRecord
	{
		
		public override string Name
		{ 
			get { return DorvetecLocale.Current.Browser_Delete; } 
		}
		
		public override string Description
		{ 
			get { return DorvetecLocale.Current.Browser_Delete_Hint; } 
		}
		
		public override Image Icon
		{
			get { return Dorvetec.Core.Resources.Icons.delete; }
		}
		
		public override bool Global
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}
		
		public override bool Multi
		{
			get { return true; }
		}

		/// <summary>
		/// Needs a current record even though it deletes RecordSource.SelectedRecords. One row gets
		/// one confirmation, defaulting to Yes. More rows get a second confirmation that states the
		/// count and defaults to No, so deleting 3 rows takes two Yes answers.
		/// </summary>
		protected override bool RunImpl()
		{
			if (Browser.CurrentRecord == null)
			{
				MessageBox.Show(DorvetecLocale.Current.Browser_NoCurrent, DorvetecLocale.Current.Browser_Delete, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			TActionRecord[] wsk = RecordSource.SelectedRecords.ToArray();
			if (MessageBox.Show(
				DorvetecLocale.Current.Browser_Delete_Confirm, DorvetecLocale.Current.Browser_Delete,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				return false;

			if (wsk.Length > 1)
			{
				if (MessageBox.Show(
					Expanders.F(DorvetecLocale.Current.Browser_Delete_Confirm_Multi, new object[] { wsk.Length }), DorvetecLocale.Current.Browser_Delete,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					return false;
			}

			// With no browser transaction the action owns one: it commits it after the deletes and
			// always disposes it. A borrowed transaction is neither committed nor disposed here.
			// An exception from Delete skips Commit and Reload.
			bool ownTransaction = Browser.Transaction == null;
			Transaction tr = ownTransaction ? Services.BeginTransaction() : Browser.Transaction;
			IPersistence p = tr.Get<IPersistence>();
			
			try
			{
				using (new BusinessPermissionContext())
				{
					// Only multi-row deletes get a progress bar, sized to the row count and with
					// ThrowOnCancel set.
					if (wsk.Length > 1)
					{
						using (IProgressBar pb = Services.Get<IGUI>().StartProgressBar("", wsk.Length))
						{
							pb.ThrowOnCancel = true;
							p.Delete<TActionRecord>(wsk, pb);
						}
					}
					else p.Delete<TActionRecord>(wsk);
				}

				if (ownTransaction) tr.Commit();
			}
			finally
			{
				if (ownTransaction) tr.Dispose();
			}

			Browser.Reload();

			return true;
		}

		/// <summary>
		/// Plain Delete key only; any Control, Shift or Alt modifier disables the shortcut.
		/// </summary>
		protected override bool IsShortcut(KeyEventArgs e)
		{
			return e.KeyCode == Keys.Delete && !e.Control && !e.Shift && !e.Alt;
		}
		
	}

	// In the simplest case TBrowserRecord = TActionRecord (covariance)
	public class BrowserDeleteCovariant<TBrowserRecord, TActionRecord> : BrowserDeleteAbstract<TBrowserRecord, TActionRecord>
		where TBrowserRecord : IRecord
		where TActionRecord : TBrowserRecord
	{

		/// <summary>
		/// TActionRecord derives from TBrowserRecord, so this is a downcast; a record of another
		/// derived type throws InvalidCastException.
		/// </summary>
		protected override TActionRecord Convert(TBrowserRecord record)
		{
			return (TActionRecord)record;
		}

	}

	public class BrowserDelete<TRecord> : BrowserDeleteCovariant<TRecord, TRecord> where TRecord : IRecord
	{}

}
