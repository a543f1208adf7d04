/*
 * Defines an ApplicationException subtype that carries only a message.
 */
using System;

namespace Dorvetec.GUI
{
	public class ApplicationWarning : ApplicationException
	{
		public ApplicationWarning(string message) : base(message) { }
	}
}
