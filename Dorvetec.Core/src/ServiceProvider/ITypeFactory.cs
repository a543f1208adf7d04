/*
 * Type registry, marked Singleton. Get maps a type to another Type, and Create<T> builds an
 * instance. Load takes an assembly name. Register<TExpanded, TExpanding> pairs a type with a
 * subtype, as the constraint requires. Loaded, Version and InvalidatePool sit beside these.
 */
using System;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Singleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface ITypeFactory:IService {
		Boolean Loaded { get; }
		String Version { get;}

		Type Get(Type type);
		Type Get<T>();

		T Create<T>();
		void Load(String assembly);
		void Register<T>();
		void Register<TExpanded, TExpanding>() where TExpanding : TExpanded;
		void InvalidatePool();
	}
}
