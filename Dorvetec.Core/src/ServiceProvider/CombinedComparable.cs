using System;
using System.Text;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// For comparing objects of groundtypes, e.g. int, string, DateTime, etc.
    /// This class is not intended to compare objects of real classes, if you
    /// are thinking about writing something like "CombinedComparable(Product o1, Product o2)"
    /// you should probably just implement IComparable instead
    /// </summary>
    public struct CombinedComparable : IComparable
    {
        private IComparable[] items;

        /// <summary>
        /// Constructs a comparable from a variable number
        /// of IComparables.
        /// </summary>
        /// <param name="items"></param>
        public CombinedComparable(params IComparable[] items)
        {
            this.items = items;
        }

        /// <summary>
        /// Compares element by element; the first difference decides, and otherwise the shorter key
        /// sorts first, so (1, 2) sorts before (1, 2, 0).
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is CombinedComparable)
            {
                CombinedComparable o = (CombinedComparable)obj;
                int myCount = items.Length;
                int oCount = o.items.Length;
                for (int i = 0, n = Math.Min(myCount, oCount); i < n; i++)
                {
                    IComparable a = items[i];
                    IComparable b = o.items[i];
                    // A null element sorts before any non-null element and equals another null.
                    if (a == null)
                    {
                        if (b != null)
                            return -1;
                    }
                    else
                    {
                        int c = a.CompareTo(b);
                        if (c != 0)
                            return c;
                    }
                }
                return myCount.CompareTo(oCount);
            }
            else
            {
                // A value that is not a combined key is compared against the first element only.
                if (items.Length == 0)
                    return obj == null ? 0 : -1;
                else
                    return items[0].CompareTo(obj);
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CombinedComparable))
                return false;
            CombinedComparable o = (CombinedComparable)obj;
            // Equality means the keys compare as equal.
            return CompareTo(o) == 0;
        }

        public override int GetHashCode()
        {
            int hashCode = 1237;
            foreach (IComparable o in items)
            {
                if (o != null)
                    hashCode += o.GetHashCode();
                // Multiplying after every element makes the hash depend on position, so (1, 2) and
                // (2, 1) hash differently; overflow simply wraps.
                hashCode *= 713;
            }
            return hashCode;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (IComparable o in items)
            {
                // Null elements still add a separator, so (1, null, 3) prints as "1, , 3".
                if (sb.Length > 0)
                    sb.Append(", ");
                if (o != null)
                    sb.Append(o.ToString());
            }
            return sb.ToString();
        }
    }
}
