/*
 * Wraps one value of any type as event arguments, which convert back to that value implicitly.
 */
using System;

namespace Dorvetec.Starter
{
    public class EventArgs<T> : EventArgs
    {
        private T ev;
        public T Data
        {
            get => ev;
            private set => ev = value;
        }

        public EventArgs(T data)
        {
            Data = data;
        }

        /// <summary>
        /// Converting a null EventArgs&lt;T&gt; throws NullReferenceException, because Data is read
        /// without a null check.
        /// </summary>
        public static implicit operator T(EventArgs<T> e) => e.Data;
    }
}
