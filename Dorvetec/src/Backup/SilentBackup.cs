using System;
using System.IO;
using System.IO.Compression;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Backup
{
	/// <summary>
	/// Backup without a user interface: Create writes Backup/NamePart-yyyyMMdd-HHmm.lbak (gzip) in
	/// the writable data folder, Restore reads back the newest .lbak file found there.
	/// </summary>
	public class SilentBackup : ServiceBase, IBackup
	{
		string namePart;

		/// <summary>
		/// The start of backup file names; the brand's name unless set.
		/// </summary>
		public string NamePart
		{
			get { return namePart ?? Services.Get<IBrand>().PrimaryName; }
			set { namePart = value; }
		}

		protected static string Folder
		{
			get { return DorvetecEnv.WritableDataDir + "Backup"; }
		}

		/// <summary>
		/// Returns the path of the written backup.
		/// </summary>
		public virtual string Create()
		{
			Directory.CreateDirectory(Folder);
			string file = Path.Combine(Folder, NamePart + "-" + DateTime.Now.ToString("yyyyMMdd-HHmm") + ".lbak");
			using (FileStream fs = new FileStream(file, FileMode.Create))
			using (GZipStream gzs = new GZipStream(fs, CompressionMode.Compress))
			using (BufferedStream bfs = new BufferedStream(gzs, 65536))
			using (IPersistence ds = Services.Get<IPersistence>())
				ds.Backup(bfs);
			DorvetecTrace.App.TraceInformation("Backup: created " + file);
			return file;
		}

		/// <summary>
		/// Restores the newest backup in one transaction; returns its path, or null when there is
		/// none.
		/// </summary>
		public virtual string Restore()
		{
			if (!Directory.Exists(Folder))
				return null;
			string newest = null;
			foreach (string file in Directory.GetFiles(Folder, "*.lbak"))
				if (newest == null || File.GetLastWriteTime(file) > File.GetLastWriteTime(newest))
					newest = file;
			if (newest == null)
				return null;
			using (Transaction tr = Services.BeginTransaction())
			{
				using (FileStream fs = new FileStream(newest, FileMode.Open, FileAccess.Read))
				using (BufferedStream bfs = new BufferedStream(fs))
				using (GZipStream gzs = new GZipStream(bfs, CompressionMode.Decompress))
				using (IPersistence ds = tr.Get<IPersistence>())
					ds.Restore(gzs);
				tr.Commit();
			}
			DorvetecTrace.App.TraceInformation("Backup: restored " + newest);
			return newest;
		}
	}
}
