/*
 * Streams projected query results. Rows from the underlying async sequence are mapped through a
 * selector built from the stored expression and passed to the base enumerable with AddItem. When
 * the business-permission check was active at construction, items that fail it are skipped.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence.Query
{
    class AsyncSelect<TBase, TResult> : AsyncEnumerable<TResult>
    {

        IAsyncEnumerable<IRow> items;
        GenericExpression expression;
        AbstractPersistence p;
        bool check; // true if check business

        public AsyncSelect(AbstractPersistence p, IAsyncEnumerable<IRow> items, GenericExpression expression)
        {
            this.p = p;
            this.items = items;
            this.expression = expression;
            // The flag is read from the ambient Context<bool> on the constructing thread before
            // Start begins reading, so Read uses the setting in force when the query was created.
            this.check = Context<bool>.Current;
            this.Start();
        }

        protected override void Read()
        {
            var selector = SelectorBuilder.Build<TResult>(p, expression);
            foreach (var row in items)
            {
                // Stops pulling and projecting rows once the base marks the enumeration finished.
                if (this.finished)
                {
                    break;
                }
                var item = selector(row);
                if (check && !PersistenceService.CheckBusinessPermission(item, false))
                    continue;
                AddItem(item);
            }
        }

        protected override void Finished()
        {
            base.Finished();
            // The row source is disposed only after the base class has done its own finishing.
            items.Dispose();
        }

    }
}
