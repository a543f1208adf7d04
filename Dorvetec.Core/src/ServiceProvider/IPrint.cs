/*
 * Print service, marked Instanced. Prepare builds an IPrintInstance from a page design given as a
 * type parameter or an object. The design is bound to nothing, to a parent row, or to a collection
 * of rows. The returned instance is disposable and handles preview, printing and export.
 */
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Instanced), Transaction(TransactionModel.AutoReadOnly)]
	public interface IPrint : IService {
		IPrintInstance Prepare<T>() where T : IPrintPage;
		IPrintInstance Prepare<T>(IRow parent) where T : IPrintPage;
		IPrintInstance Prepare<T, U>(ICollection<U> rows) where T : IPrintPage where U : IRow;
		IPrintInstance Prepare(IPrintPage design);
		IPrintInstance Prepare(IPrintPage design, IRow parent);
		IPrintInstance Prepare<U>(IPrintPage design, IEnumerable<U> rows) where U : IRow;
	}
}
