/*
 * Two callback shapes: a Boolean abort check with no arguments, and a handler for a text message.
 */
namespace Dorvetec.ServiceProvider {
	public delegate bool IsAbortedDelegate();
	public delegate void TextDelegate(string message);
}
