/*
 * Turns a row stream into records. Read converts each IRow with ProcessRow and stops once finished
 * is set. When the Context<bool> flag captured at construction is set, it drops records that fail
 * the visibility check. Finished disposes the row source.
 */
using System.Collections.Generic;
using System.Linq;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	class AsyncResult<T> : AsyncEnumerable<T> where T : IRecord
	{
		AbstractPersistence p;
		IAsyncEnumerable<IRow> rows;
		bool check;

		public AsyncResult(AbstractPersistence p, IAsyncEnumerable<IRow> rows)
		{
			this.check = Context<bool>.Current;
			this.p = p;
			this.rows = rows;
			Start();
		}

		protected override void Read()
		{
			foreach (IRow row in rows)
			{
                if (finished)
                {
                    break;
                }

				T record = p.ProcessRow<T>(row);

				if (check && !PersistenceService.CheckBusinessPermission(record, false))
					continue;

				AddItem(record);
			}
		}

		protected override void Finished()
		{
			base.Finished();
			rows.Dispose();
		}
	}
}
