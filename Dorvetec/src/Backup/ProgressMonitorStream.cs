using System;
using System.IO;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Backup
{
	/// <summary>
	/// Passes reads and writes through to another stream and reports the bytes moved so far to a
	/// progress counter; closing it closes the inner stream.
	/// </summary>
	public class ProgressMonitorStream : Stream
	{
		readonly Stream inner;
		readonly IProgressCounter progress;
		long total;

		public ProgressMonitorStream(Stream inner, IProgressCounter progress)
		{
			this.inner = inner;
			this.progress = progress;
		}

		void Report(int count)
		{
			total += count;
			progress.Value = (int)Math.Min(total, int.MaxValue);
		}

		public override bool CanRead { get { return inner.CanRead; } }
		public override bool CanSeek { get { return inner.CanSeek; } }
		public override bool CanWrite { get { return inner.CanWrite; } }
		public override long Length { get { return inner.Length; } }

		public override long Position
		{
			get { return inner.Position; }
			set { inner.Position = value; }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int read = inner.Read(buffer, offset, count);
			Report(read);
			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			inner.Write(buffer, offset, count);
			Report(count);
		}

		public override void Flush()
		{
			inner.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return inner.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			inner.SetLength(value);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
