/*
 * Walks a row collection with one row of look-ahead. The constructor primes next with the first
 * row, so Current stays null until Next is first called, and HasNext says whether another call
 * will yield a row. A null collection behaves as an empty one.
 */
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
    class DataSource
    {
        private ICollection<IRow> rows;
        private IEnumerator<IRow> enumerator;
        private IRow current;

        public IRow Current
        {
            get { return current; }
        }

        private IRow next;

        public DataSource(ICollection<IRow> rows)
        {

            this.rows = rows;
            enumerator = (rows ?? new List<IRow>()).GetEnumerator();
            Next();
        }

        public bool HasNext
        {
            get { return next != null; }
        }

        public void Next()
        {
            current = next;
            if (enumerator.MoveNext()) next = enumerator.Current;
            else next = null;
        }
    }


}
