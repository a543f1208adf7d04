/*
 * Numbering service, marked AutoWritable and TransactionalSingleton. GetSequence returns an
 * ISequence by type name, with optional default group and number formats. GetConfig returns an
 * untyped object.
 */
using System;

namespace Dorvetec.ServiceProvider {
	[Transaction(TransactionModel.AutoWritable)]
	[Instantiation(InstantiationModel.TransactionalSingleton)]
	public interface INumerator : IService {
		ISequence GetSequence(String type);
		ISequence GetSequence(String type, String defaultNumberFormat);
		ISequence GetSequence(String type, String defaultGroupFormat, String defaultNumberFormat);
		Object GetConfig();
	}
}
