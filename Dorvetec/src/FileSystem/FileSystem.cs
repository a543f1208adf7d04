/*
 * Performs file operations as part of a transaction. Each operation opens its files with
 * FileShare.None and holds the stream until the transaction ends. Pre-commit closes the held files
 * and deletes those marked for deletion. Rollback restores rewritten files, deletes new ones and
 * leaves files marked for deletion in place. A move copies the data right away, but removes its
 * source only at pre-commit.
 */
using System.IO;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.FileSystem
{
	public class FileSystem : ServiceBase, IFileSystem
	{
		/// <summary>
		/// Files to remove at pre-commit; rollback only closes them, which keeps them.
		/// </summary>
		List<FileStream> filesToDelete;
		/// <summary>
		/// Files created, written or used as move targets; rollback undoes them.
		/// </summary>
		List<FileStream> filesToRelease;
		/// <summary>
		/// Bytes of each file before WriteFile changed it; a stream found here is restored on
		/// rollback instead of deleted.
		/// </summary>
		Dictionary<FileStream, byte[]> originalContents = new Dictionary<FileStream, byte[]>();

		public override void InitializeService(Transaction tr, IConfiguration configuration)
		{
			base.InitializeService(tr, configuration);

			Transaction.OnCommit += Transaction_OnCommit;
			Transaction.OnRollback += Transaction_OnRollback;
			Transaction.OnPreCommit += Transaction_OnPreCommit;

			// The lists exist only after InitializeService, so every file call must come after it.
			filesToDelete = new List<FileStream>();
			filesToRelease = new List<FileStream>();
		}

		void Transaction_OnPreCommit(Transaction transaction)
		{
			foreach(var stream in filesToRelease)
			{
				stream.Close();
			}
			filesToRelease.Clear();
			originalContents.Clear();

			foreach (var stream in filesToDelete)
			{
				// The stream is closed before deleting because its FileShare.None handle would
				// block the delete.
				stream.Close();
				File.Delete(stream.Name);
			}
			filesToDelete.Clear();
		}

		/// <summary>
		/// Rollback deletes every file in filesToRelease opened by CreateFile or MoveFile, and restores
		/// the original content of files written by WriteFile. Files scheduled for deletion are only closed.
		/// </summary>
		void Transaction_OnRollback(Transaction transaction)
		{
			foreach(var stream in filesToRelease)
			{
				byte[] original;
				if (originalContents.TryGetValue(stream, out original))
				{
					// Truncate first, then write back the saved bytes, so the file ends up exactly
					// as it was before WriteFile.
					stream.SetLength(0);
					stream.Write(original, 0, original.Length);
					stream.Close();
				}
				else
				{
					stream.Close();
					// A stream without saved contents came from CreateFile or was a MoveFile
					// destination, so rollback removes the file.
					File.Delete(stream.Name);
				}
			}
			filesToRelease.Clear();
			originalContents.Clear();

			foreach (var stream in filesToDelete)
			{
				stream.Close();
			}
			filesToDelete.Clear();
		}

		void Transaction_OnCommit(Transaction transaction)
		{
		}

		public FileStream CreateFile(string name)
		{
			var file = File.Open(name, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			filesToRelease.Add(file);
			return file;
		}

		public void WriteFile(string name, byte[] content)
		{
			// Because this handle stays open with FileShare.None, a second operation on the same
			// path in the same transaction fails at File.Open.
			var file = File.Open(name, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			var original = new byte[file.Length];
			int read = 0;
			// Read may return fewer bytes than asked, so it loops until the buffer is full or Read
			// returns 0.
			while (read < original.Length)
			{
				int count = file.Read(original, read, original.Length - read);
				if (count == 0) break;
				read += count;
			}
			// Rewind so the new content is written from the start of the file.
			file.Position = 0;
			originalContents.Add(file, original);
			file.Write(content, 0, content.Length);
			filesToRelease.Add(file);
		}

		public void MoveFile(string source, string destination)
		{
			var src = File.Open(source, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			// FileMode.Create replaces an existing destination; the copy runs in 64 KB chunks.
			var dst = File.Open(destination, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			var buffer = new byte[65536];
			int n = 0;

			while ((n = src.Read(buffer, 0, buffer.Length))!=0)
			{
				dst.Write(buffer, 0, n);
			}

			// The move is finished only at pre-commit: dst is kept and src is deleted. On rollback
			// dst is deleted and src stays.
			filesToRelease.Add(dst);
			filesToDelete.Add(src);
		}

		public void DeleteFile(string name)
		{
			var file = File.Open(name, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			// Opening the file locks it now; the delete itself happens at pre-commit.
			filesToDelete.Add(file);
		}
	}
}
