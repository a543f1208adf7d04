using System;

namespace Dorvetec.Terminal.Protocol
{
	internal abstract class Transport : IDisposable
	{
		public abstract bool IsActive { get; }

		public abstract void Dispose();
	}
}
