/*
 * One set of localized texts, which reports the language it serves.
 */
using System;

namespace Dorvetec.ServiceProvider {
	public interface ILocale {
		String Language { get; }
	}
}
