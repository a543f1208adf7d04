/*
 * Gives ISelectedQuery<TResult> an implementation that keeps no state: Limit returns a new empty
 * instance, Distinct returns the same one, and both Execute methods return null.
 */
using System.Collections.Generic;

using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence.Query {
    internal class SelectedQuery<TResult> : ISelectedQuery<TResult> {
        public ISelectedQuery<TResult> Limit(int limit) {
            return new SelectedQuery<TResult>();
        }

        public ISelectedQuery<TResult> Distinct() {
            return this;
        }

        public IEnumerable<TResult> Execute() {
            return null;
        }

        public IAsyncEnumerable<TResult> ExecuteAsync() {
            return null;
        }
    }
}
