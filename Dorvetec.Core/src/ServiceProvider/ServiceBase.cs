using System;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// An implementation of IService that delegates all events to the provided container
    /// </summary>
    public abstract class ServiceBase : IService, IDisposable
    {
        #region Service-dependent events
        /// <summary>
        /// Set only through InitializeService; it stays null until that runs.
        /// </summary>
        private Transaction tr;
        /// <summary>
        /// Can be set by PreLoad or by InitializeService; whichever runs last wins.
        /// </summary>
        private IConfiguration configuration;
        /// <summary>
        /// Backing delegate for OnDispose; it is null while there are no subscribers.
        /// </summary>
        private DisposeEvent cp;

        /// <summary>
        /// Inits the service with operating database transaction
        /// </summary>
        public virtual void InitializeService(Transaction tr, IConfiguration configuration)
        {
            this.tr = tr;
            this.configuration = configuration;
        }

        /// <summary>
        /// Gets the operating database transaction
        /// </summary>
        public Transaction Transaction
        {
            get { return tr; }
        }

        /// <summary>
        /// The current configuration instance
        /// </summary>
        protected IConfiguration Configuration
        {
            get { return configuration; }
        }

        /// <summary>
        /// This event will be called when the container object is disposed, to release all services
        /// </summary>
        public event DisposeEvent OnDispose
        {
            // Combine keeps every subscriber, and the same handler added twice is called twice.
            add { cp = (DisposeEvent)Delegate.Combine((Delegate)cp, (Delegate)value); }
            // Remove takes off the last matching handler only, and leaves the delegate null once
            // the list is empty.
            remove { cp = (DisposeEvent)Delegate.Remove((Delegate)cp, (Delegate)value); }
        }
        #endregion
        #region IService Members

        /// <summary>
        /// Loads the service with configuration object
        /// </summary>
        public virtual void PreLoad(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// Returns the service object to the pool
        /// </summary>
        public virtual void Release()
        { }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Releases nothing itself; it only raises OnDispose, so each call raises the event again.
        /// </summary>
        public void Dispose()
        {
            // Guards against no subscribers; raising a null delegate would throw
            // NullReferenceException.
            if (cp != null)
                cp(this);
        }
        #endregion
    }
}
