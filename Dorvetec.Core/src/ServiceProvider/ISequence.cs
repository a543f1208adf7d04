/*
 * Numbering sequence. GetNextNumber returns the next number as text, while PeekNextNumber and
 * PeekNextValue report it as text or as a long. SetNextValue sets it. Extra args go with each
 * call, or WithParams returns an ISequence given them.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Security.Principal;

#endregion

namespace Dorvetec.ServiceProvider {
	public interface ISequence {
		string GetNextNumber(params Object[] args);
		string PeekNextNumber(params Object[] args);
		long PeekNextValue(params Object[] args);
		void SetNextValue(long value, params Object[] args);
		ISequence WithParams(params Object[] args);
	}
}
