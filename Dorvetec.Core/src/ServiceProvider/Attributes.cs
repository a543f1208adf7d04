/*
 * Declares the two attributes Services reads from a requested service type: one holds how
 * instances are created, the other how a transaction is supplied. Without them Services falls back
 * to Instanced and AutoReadOnly.
 */
using System;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// Services looks the attribute up on the requested type with inherit set, so placing it on an
    /// interface governs every Get through that interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface,
        AllowMultiple = false, Inherited = true)]
    public class InstantiationAttribute : Attribute
    {
        private InstantiationModel value;

        public InstantiationModel Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public InstantiationAttribute(InstantiationModel value)
        {
            this.value = value;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface,
        AllowMultiple = false, Inherited = true)]
    public class TransactionAttribute : Attribute
    {
        private TransactionModel value;

        public TransactionModel Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public TransactionAttribute(TransactionModel value)
        {
            this.value = value;
        }
    }
}
