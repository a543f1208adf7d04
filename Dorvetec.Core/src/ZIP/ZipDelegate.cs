/*
 * Callback for archive entries. It receives the name, size, date, extra text and content stream,
 * and returns a Boolean.
 */
using System;
using System.IO;

namespace Dorvetec.ZIP {
	public delegate Boolean ReadDelegate(String name, Int32 size, DateTime date, String extra, Stream stream);

}
