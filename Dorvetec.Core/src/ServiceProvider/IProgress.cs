/*
 * Progress hierarchy where each interface extends the previous one. It starts with stop and
 * dispose, then adds a message and cancellation flags, then a counter with Inc, then a maximum for
 * a bar.
 */
using System;

namespace Dorvetec.ServiceProvider {
	public interface IProgress : IDisposable {
		void Stop();
	}

	public interface IProgressMessage : IProgress {
		String Message { get; set; }
		Boolean IsCancellable { get; set; }
		Boolean IsCancelled { get; set; }
		Boolean ThrowOnCancel { get; set; }
	}

	public interface IProgressCounter : IProgressMessage {
		int Value { get; set; }
		void Inc();
	}

	public interface IProgressBar : IProgressCounter {
		int MaxValue { get; set; }
	}
}
