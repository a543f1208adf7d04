/*
 * Singleton registry of ILocale objects. Register adds a locale, Get<T> retrieves one by type, and
 * Language holds the current language.
 */
using System;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Singleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface ILocalization : IService {
		String Language { get; set; }

		void Register<T>(T locale) 
			where T : ILocale;
		T Get<T>()
			where T : ILocale;
	}
}
