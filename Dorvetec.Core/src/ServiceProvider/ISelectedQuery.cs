/*
 * Projected query. Limit and Distinct return the query so calls chain, and Execute or ExecuteAsync
 * runs it.
 */
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider {
	public interface ISelectedQuery<TResult> {
		ISelectedQuery<TResult> Limit(int limit);
		ISelectedQuery<TResult> Distinct();
		IEnumerable<TResult> Execute();
		IAsyncEnumerable<TResult> ExecuteAsync();
	}
}
