/*
 * Change-history service. GetChanges returns IChangeRecord arrays for one record, for all records
 * of a type, or by type name. The last form filters by nullable after and before dates, a
 * ChangeKind and a nullable id. Install and Uninstall form a pair.
 */
using System;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.TransactionalSingleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface ITracker : IService {
		IChangeRecord[] GetChanges<T>(T record) where T : IRecord; 
		IChangeRecord[] GetChanges<T>() where T : IRecord;
		IChangeRecord[] GetChanges(String type, DateTime? after, DateTime? before, ChangeKind kind, long? id);
		void Install();
		void Uninstall();
	}
}
