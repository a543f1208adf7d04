/*
 * Backs up and restores the persistence store through file dialogs. Create writes a
 * gzip-compressed backup to the chosen file while a counter shows progress. Restore decompresses a
 * chosen file into the store inside a transaction and commits it. Both show a completion message
 * and return the chosen path, or null if the dialog is cancelled.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Dorvetec.Backup;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	public class Backup : SilentBackup, IBackup
	{
		public override string Create()
		{
			var sfd = new SaveFileDialog();
			sfd.InitialDirectory = DorvetecEnv.WritableDataDir + "Backup";
			// The suggested name is NamePart, then "-yyyyMMdd-HHmm", then ".lbak".
			sfd.FileName = NamePart + "-" + DateTime.Now.ToString("yyyyMMdd-HHmm") + ".lbak";
			sfd.Title = DorvetecLocale.Current.Backup_Create_Title;
			sfd.Filter = DorvetecLocale.Current.Backup_Create_Filter;
			sfd.RestoreDirectory = true;
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				// The backup passes through a 64 KB buffer, then gzip, then the progress monitor,
				// then the file, so progress counts compressed bytes. The using blocks are
				// disposed innermost first, flushing buffer and gzip before the file closes.
				using (var progress = Services.Get<IGUI>().StartCounter(DorvetecLocale.Current.Backup_Create_Progress))
				using (var fs = new FileStream(sfd.FileName, FileMode.Create))
				using (var ps = new ProgressMonitorStream(fs, progress))
				using (var gzs = new GZipStream(ps, CompressionMode.Compress))
				using (var bfs = new BufferedStream(gzs, 65536))
				using (var ds = Services.Get<IPersistence>())
				{
					progress.IsCancellable = true;
					progress.ThrowOnCancel = true;

					ds.Backup(bfs);
				}
				Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Backup_Create_Done, MessageBoxIcon.Information);
				return sfd.FileName;
			}
			else
				return null;
		}

		public override string Restore()
		{
			var ofd = new OpenFileDialog();
			ofd.Title = DorvetecLocale.Current.Backup_Restore_Title;
			ofd.Filter = DorvetecLocale.Current.Backup_Restore_Filter;
			ofd.InitialDirectory = DorvetecEnv.WritableDataDir + "Backup";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				using (var tr = Services.BeginTransaction())
				{
					using (var fs = new FileStream(ofd.FileName, FileMode.Open))
					using (var progress = Services.Get<IGUI>().StartProgressBar(DorvetecLocale.Current.Backup_Restore_Progress, (int)fs.Length))
					using (var ps = new ProgressMonitorStream(fs, progress))
					using (var bfs = new BufferedStream(ps))
					using (var gzs = new GZipStream(bfs, CompressionMode.Decompress))
					using (var ds = tr.Get<IPersistence>())
					{
						progress.IsCancellable = true;
						progress.ThrowOnCancel = true;

						ds.Restore(gzs);
					}
					// If Restore throws, Commit is never reached and the transaction is disposed
					// uncommitted.
					tr.Commit();
				}
				Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Backup_Restore_Done, MessageBoxIcon.Information);
				return ofd.FileName;
			}
			else
				return null;
		}
	}
}
