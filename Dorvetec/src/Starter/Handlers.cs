/*
 * Keeps process-wide multicast event lists for a series of named points, from core, configuration,
 * expanders, services, database, license, authentication, UI and system services through run,
 * closing and errors, and has internal methods that raise each one. Subscribers attach through
 * public events. The add and remove accessors swap the private backing delegate in a
 * compare-exchange retry loop, so concurrent subscriptions are not lost. Each internal raiser
 * passes its backing field to one of two On helpers, which skip an empty list and invoke the rest
 * with a null sender. Nothing here enforces an order between raisers: each call fires whatever is
 * subscribed at that moment, and a handler added after its raiser ran is not called for that
 * earlier raise.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Threading;
using Dorvetec;
using Dorvetec.Starter;
using Dorvetec.ServiceProvider;
using Dorvetec.SystemService;

#endregion

namespace Dorvetec.Starter
{
    /// <summary>
    /// Static, so every subscriber and every raiser in the process share one set of delegate fields
    /// and no instance exists; that is why every raise below passes null as the sender. Handlers
    /// cannot tell which event called them from the sender, only from which event they were
    /// attached to.
    /// </summary>
    public static class Handlers
    {
        #region Events

        #region InitializeCore

        /// <summary>
        /// Backing multicast delegate for InitializeCore. It is null until the first handler is
        /// added and becomes null again when the last one is removed, which is the case On checks
        /// for before invoking.
        /// </summary>
        private static EventHandler fInitializeCore;

        /// <summary>
        /// Explicit accessors let code in this class read the private field directly to raise the
        /// event, while outside code can only add or remove handlers.
        /// </summary>
        public static event EventHandler InitializeCore
        {
            // Delegates are immutable, so adding builds a new invocation list and publishes it
            // only if no other thread replaced the field in the meantime; otherwise it rebuilds
            // from the newer list and tries again.
            add
            {
                // One local holds the snapshot the new list is built from; the other receives
                // whatever CompareExchange actually found in the field.
                EventHandler onInitializeCore, initializeCore;
                // This first read is not synchronized and may be stale; that is harmless because
                // CompareExchange checks the real current value and the loop retries when it
                // differs.
                initializeCore = fInitializeCore;
                // Example with an empty list and threads adding A and B at once: both snapshot
                // null; the first stores A and gets null back, equal to its snapshot, so it stops;
                // the second finds A, not null, loops, rebuilds A+B from A and stores it.
                do
                {
                    // The compare-exchange below writes only if the field still holds exactly this
                    // reference, so this is the value the new list must be derived from.
                    onInitializeCore = initializeCore;
                    // Combine with a null snapshot returns value itself, and with a null value
                    // returns the snapshot unchanged, so adding null stores the same reference and
                    // ends after one pass. The return is the field's prior content, used by the
                    // loop test.
                    initializeCore = Interlocked.CompareExchange<EventHandler>(ref fInitializeCore, (EventHandler)Delegate.Combine(onInitializeCore, value), onInitializeCore);
                }
                while (!object.ReferenceEquals(initializeCore, onInitializeCore));
            }
            // Mirror of add: build the shortened list from a snapshot and publish it only if the
            // field still holds that snapshot.
            remove
            {
                EventHandler onInitializeCore, initializeCore;
                // As in add, a stale first read only costs one extra pass of the loop.
                initializeCore = fInitializeCore;
                do
                {
                    // Snapshot taken per pass so a retry always removes from the newest list seen.
                    onInitializeCore = initializeCore;
                    // Delegate.Remove takes out the last occurrence of value: removing A from
                    // A+B+A leaves A+B. If value is absent or null the snapshot comes back
                    // unchanged and the loop ends after one pass; removing the only handler yields
                    // null.
                    initializeCore = Interlocked.CompareExchange<EventHandler>(ref fInitializeCore, (EventHandler)Delegate.Remove(onInitializeCore, value), onInitializeCore);
                }
                while (!object.ReferenceEquals(initializeCore, onInitializeCore));
            }
        }

        #endregion

        #region InitializeConfiguration

        /// <summary>
        /// Backing list for InitializeConfiguration; each handler gets the IConfiguration given to
        /// OnInitializeConfiguration, wrapped in an EventArgs&lt;IConfiguration&gt;.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>> fInitializeConfiguration;

        /// <summary>
        /// Same retry pattern as InitializeCore; only the delegate type changes, and
        /// CompareExchange&lt;T&gt; accepts it because every delegate type is a reference type.
        /// </summary>
        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>> InitializeConfiguration
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>> onInitializeConfiguration, initializeConfiguration;
                initializeConfiguration = fInitializeConfiguration;
                do
                {
                    onInitializeConfiguration = initializeConfiguration;
                    // The cast is needed because Delegate.Combine is typed to return the base
                    // Delegate; the event signature already fixes value to this handler type, so
                    // the two combined lists always match.
                    initializeConfiguration = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>>>(ref fInitializeConfiguration, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>>)Delegate.Combine(onInitializeConfiguration, value), onInitializeConfiguration);
                }
                while (!object.ReferenceEquals(initializeConfiguration, onInitializeConfiguration));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>> onInitializeConfiguration, initializeConfiguration;
                initializeConfiguration = fInitializeConfiguration;
                do
                {
                    onInitializeConfiguration = initializeConfiguration;
                    // Handlers are matched by equal target and method, so removing with a new
                    // delegate over the same method and object works, whereas a different lambda
                    // does not match and the list stays as it was.
                    initializeConfiguration = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>>>(ref fInitializeConfiguration, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IConfiguration>>)Delegate.Remove(onInitializeConfiguration, value), onInitializeConfiguration);
                }
                while (!object.ReferenceEquals(initializeConfiguration, onInitializeConfiguration));
            }
        }

        #endregion

        #region InitializedCore

        /// <summary>
        /// Backing list for InitializedCore; it carries no payload, so its raise passes
        /// EventArgs.Empty.
        /// </summary>
        private static EventHandler fInitializedCore;

        /// <summary>
        /// Subscribing the same handler twice makes it run twice per raise, and each remove takes
        /// away one copy, the later-added one.
        /// </summary>
        public static event EventHandler InitializedCore
        {
            add
            {
                EventHandler onInitializedCore, initializedCore;
                initializedCore = fInitializedCore;
                do
                {
                    onInitializedCore = initializedCore;
                    initializedCore = Interlocked.CompareExchange<EventHandler>(ref fInitializedCore, (EventHandler)Delegate.Combine(onInitializedCore, value), onInitializedCore);
                }
                while (!object.ReferenceEquals(initializedCore, onInitializedCore));
            }
            remove
            {
                EventHandler onInitializedCore, initializedCore;
                initializedCore = fInitializedCore;
                do
                {
                    onInitializedCore = initializedCore;
                    initializedCore = Interlocked.CompareExchange<EventHandler>(ref fInitializedCore, (EventHandler)Delegate.Remove(onInitializedCore, value), onInitializedCore);
                }
                while (!object.ReferenceEquals(initializedCore, onInitializedCore));
            }
        }

        #endregion

        #region InitializeExpanders

        /// <summary>
        /// Backing list for InitializeExpanders; handlers receive the ITypeFactory passed to
        /// OnInitializeExpanders.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>> fInitializeExpanders;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>> InitializeExpanders
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>> onInitializeExpanders, initializeExpanders;
                initializeExpanders = fInitializeExpanders;
                do
                {
                    onInitializeExpanders = initializeExpanders;
                    initializeExpanders = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>>>(ref fInitializeExpanders, (EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>>)Delegate.Combine(onInitializeExpanders, value), onInitializeExpanders);
                }
                while (!object.ReferenceEquals(initializeExpanders, onInitializeExpanders));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>> onInitializeExpanders, initializeExpanders;
                initializeExpanders = fInitializeExpanders;
                do
                {
                    onInitializeExpanders = initializeExpanders;
                    initializeExpanders = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>>>(ref fInitializeExpanders, (EventHandler<EventArgs<Dorvetec.ServiceProvider.ITypeFactory>>)Delegate.Remove(onInitializeExpanders, value), onInitializeExpanders);
                }
                while (!object.ReferenceEquals(initializeExpanders, onInitializeExpanders));
            }
        }

        #endregion

        #region InitializeExpander

        /// <summary>
        /// Backing list for InitializeExpander, carrying a single string. Neither this class nor On
        /// checks that string, so a null or empty name given by the raiser reaches handlers as is.
        /// </summary>
        private static EventHandler<EventArgs<string>> fInitializeExpander;

        public static event EventHandler<EventArgs<string>> InitializeExpander
        {
            add
            {
                EventHandler<EventArgs<string>> onInitializeExpander, initializeExpander;
                initializeExpander = fInitializeExpander;
                do
                {
                    onInitializeExpander = initializeExpander;
                    initializeExpander = Interlocked.CompareExchange<EventHandler<EventArgs<string>>>(ref fInitializeExpander, (EventHandler<EventArgs<string>>)Delegate.Combine(onInitializeExpander, value), onInitializeExpander);
                }
                while (!object.ReferenceEquals(initializeExpander, onInitializeExpander));
            }
            remove
            {
                EventHandler<EventArgs<string>> onInitializeExpander, initializeExpander;
                initializeExpander = fInitializeExpander;
                do
                {
                    onInitializeExpander = initializeExpander;
                    initializeExpander = Interlocked.CompareExchange<EventHandler<EventArgs<string>>>(ref fInitializeExpander, (EventHandler<EventArgs<string>>)Delegate.Remove(onInitializeExpander, value), onInitializeExpander);
                }
                while (!object.ReferenceEquals(initializeExpander, onInitializeExpander));
            }
        }

        #endregion

        #region InitializedExpander

        /// <summary>
        /// Backing list for InitializedExpander. It shares the EventArgs&lt;string&gt; type with
        /// InitializeExpander, so one method can subscribe to both and must rely on which event it
        /// was attached to, since the sender is always null.
        /// </summary>
        private static EventHandler<EventArgs<string>> fInitializedExpander;

        public static event EventHandler<EventArgs<string>> InitializedExpander
        {
            add
            {
                EventHandler<EventArgs<string>> onInitializedExpander, initializedExpander;
                initializedExpander = fInitializedExpander;
                do
                {
                    onInitializedExpander = initializedExpander;
                    initializedExpander = Interlocked.CompareExchange<EventHandler<EventArgs<string>>>(ref fInitializedExpander, (EventHandler<EventArgs<string>>)Delegate.Combine(onInitializedExpander, value), onInitializedExpander);
                }
                while (!object.ReferenceEquals(initializedExpander, onInitializedExpander));
            }
            remove
            {
                EventHandler<EventArgs<string>> onInitializedExpander, initializedExpander;
                initializedExpander = fInitializedExpander;
                do
                {
                    onInitializedExpander = initializedExpander;
                    initializedExpander = Interlocked.CompareExchange<EventHandler<EventArgs<string>>>(ref fInitializedExpander, (EventHandler<EventArgs<string>>)Delegate.Remove(onInitializedExpander, value), onInitializedExpander);
                }
                while (!object.ReferenceEquals(initializedExpander, onInitializedExpander));
            }
        }

        #endregion

        #region InitializedExpanders

        /// <summary>
        /// Backing list for InitializedExpanders; no payload, unlike InitializeExpanders, which
        /// carries the type factory.
        /// </summary>
        private static EventHandler fInitializedExpanders;

        public static event EventHandler InitializedExpanders
        {
            add
            {
                EventHandler onInitializedExpanders, initializedExpanders;
                initializedExpanders = fInitializedExpanders;
                do
                {
                    onInitializedExpanders = initializedExpanders;
                    initializedExpanders = Interlocked.CompareExchange<EventHandler>(ref fInitializedExpanders, (EventHandler)Delegate.Combine(onInitializedExpanders, value), onInitializedExpanders);
                }
                while (!object.ReferenceEquals(initializedExpanders, onInitializedExpanders));
            }
            remove
            {
                EventHandler onInitializedExpanders, initializedExpanders;
                initializedExpanders = fInitializedExpanders;
                do
                {
                    onInitializedExpanders = initializedExpanders;
                    initializedExpanders = Interlocked.CompareExchange<EventHandler>(ref fInitializedExpanders, (EventHandler)Delegate.Remove(onInitializedExpanders, value), onInitializedExpanders);
                }
                while (!object.ReferenceEquals(initializedExpanders, onInitializedExpanders));
            }
        }

        #endregion

        #region InitializeServices

        /// <summary>
        /// Backing list for InitializeServices; no payload.
        /// </summary>
        private static EventHandler fInitializeServices;

        public static event EventHandler InitializeServices
        {
            add
            {
                EventHandler onInitializeServices, initializeServices;
                initializeServices = fInitializeServices;
                do
                {
                    onInitializeServices = initializeServices;
                    initializeServices = Interlocked.CompareExchange<EventHandler>(ref fInitializeServices, (EventHandler)Delegate.Combine(onInitializeServices, value), onInitializeServices);
                }
                while (!object.ReferenceEquals(initializeServices, onInitializeServices));
            }
            remove
            {
                EventHandler onInitializeServices, initializeServices;
                initializeServices = fInitializeServices;
                do
                {
                    onInitializeServices = initializeServices;
                    initializeServices = Interlocked.CompareExchange<EventHandler>(ref fInitializeServices, (EventHandler)Delegate.Remove(onInitializeServices, value), onInitializeServices);
                }
                while (!object.ReferenceEquals(initializeServices, onInitializeServices));
            }
        }

        #endregion

        #region InitializedServices

        /// <summary>
        /// Backing list for InitializedServices; no payload.
        /// </summary>
        private static EventHandler fInitializedServices;

        public static event EventHandler InitializedServices
        {
            add
            {
                EventHandler onInitializedServices, initializedServices;
                initializedServices = fInitializedServices;
                do
                {
                    onInitializedServices = initializedServices;
                    initializedServices = Interlocked.CompareExchange<EventHandler>(ref fInitializedServices, (EventHandler)Delegate.Combine(onInitializedServices, value), onInitializedServices);
                }
                while (!object.ReferenceEquals(initializedServices, onInitializedServices));
            }
            remove
            {
                EventHandler onInitializedServices, initializedServices;
                initializedServices = fInitializedServices;
                do
                {
                    onInitializedServices = initializedServices;
                    initializedServices = Interlocked.CompareExchange<EventHandler>(ref fInitializedServices, (EventHandler)Delegate.Remove(onInitializedServices, value), onInitializedServices);
                }
                while (!object.ReferenceEquals(initializedServices, onInitializedServices));
            }
        }

        #endregion

        #region InitializeDB

        /// <summary>
        /// Backing list for InitializeDB; handlers receive the IPersistence passed to
        /// OnInitializeDB.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>> fInitializeDB;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>> InitializeDB
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>> onInitializeDB, initializeDB;
                initializeDB = fInitializeDB;
                do
                {
                    onInitializeDB = initializeDB;
                    initializeDB = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>>>(ref fInitializeDB, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>>)Delegate.Combine(onInitializeDB, value), onInitializeDB);
                }
                while (!object.ReferenceEquals(initializeDB, onInitializeDB));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>> onInitializeDB, initializeDB;
                initializeDB = fInitializeDB;
                do
                {
                    onInitializeDB = initializeDB;
                    initializeDB = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>>>(ref fInitializeDB, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IPersistence>>)Delegate.Remove(onInitializeDB, value), onInitializeDB);
                }
                while (!object.ReferenceEquals(initializeDB, onInitializeDB));
            }
        }

        #endregion

        #region InitializedDB

        /// <summary>
        /// Backing list for InitializedDB; unlike InitializeDB it carries no persistence object, so
        /// handlers needing one must keep it from the earlier event.
        /// </summary>
        private static EventHandler fInitializedDB;

        public static event EventHandler InitializedDB
        {
            add
            {
                EventHandler onInitializedDB, initializedDB;
                initializedDB = fInitializedDB;
                do
                {
                    onInitializedDB = initializedDB;
                    initializedDB = Interlocked.CompareExchange<EventHandler>(ref fInitializedDB, (EventHandler)Delegate.Combine(onInitializedDB, value), onInitializedDB);
                }
                while (!object.ReferenceEquals(initializedDB, onInitializedDB));
            }
            remove
            {
                EventHandler onInitializedDB, initializedDB;
                initializedDB = fInitializedDB;
                do
                {
                    onInitializedDB = initializedDB;
                    initializedDB = Interlocked.CompareExchange<EventHandler>(ref fInitializedDB, (EventHandler)Delegate.Remove(onInitializedDB, value), onInitializedDB);
                }
                while (!object.ReferenceEquals(initializedDB, onInitializedDB));
            }
        }

        #endregion

        #region InitializeLicense

        /// <summary>
        /// Backing list for InitializeLicense; handlers receive the ILicense passed to
        /// OnInitializeLicense.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> fInitializeLicense;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> InitializeLicense
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> onInitializeLicense, initializeLicense;
                initializeLicense = fInitializeLicense;
                do
                {
                    onInitializeLicense = initializeLicense;
                    initializeLicense = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>>(ref fInitializeLicense, (EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>)Delegate.Combine(onInitializeLicense, value), onInitializeLicense);
                }
                while (!object.ReferenceEquals(initializeLicense, onInitializeLicense));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> onInitializeLicense, initializeLicense;
                initializeLicense = fInitializeLicense;
                do
                {
                    onInitializeLicense = initializeLicense;
                    initializeLicense = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>>(ref fInitializeLicense, (EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>)Delegate.Remove(onInitializeLicense, value), onInitializeLicense);
                }
                while (!object.ReferenceEquals(initializeLicense, onInitializeLicense));
            }
        }

        #endregion

        #region InitializedLicense

        /// <summary>
        /// Backing list for InitializedLicense, which also carries an ILicense; whether it is the
        /// same object as in InitializeLicense depends only on what the caller passes to each
        /// raiser.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> fInitializedLicense;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> InitializedLicense
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> onInitializedLicense, initializedLicense;
                initializedLicense = fInitializedLicense;
                do
                {
                    onInitializedLicense = initializedLicense;
                    initializedLicense = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>>(ref fInitializedLicense, (EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>)Delegate.Combine(onInitializedLicense, value), onInitializedLicense);
                }
                while (!object.ReferenceEquals(initializedLicense, onInitializedLicense));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>> onInitializedLicense, initializedLicense;
                initializedLicense = fInitializedLicense;
                do
                {
                    onInitializedLicense = initializedLicense;
                    initializedLicense = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>>(ref fInitializedLicense, (EventHandler<EventArgs<Dorvetec.ServiceProvider.ILicense>>)Delegate.Remove(onInitializedLicense, value), onInitializedLicense);
                }
                while (!object.ReferenceEquals(initializedLicense, onInitializedLicense));
            }
        }

        #endregion

        #region InitializeAuthentication

        /// <summary>
        /// Backing list for InitializeAuthentication; payload is the IAuthentication given to
        /// OnInitializeAuthentication.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> fInitializeAuthentication;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> InitializeAuthentication
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> onInitializeAuthentication, initializeAuthentication;
                initializeAuthentication = fInitializeAuthentication;
                do
                {
                    onInitializeAuthentication = initializeAuthentication;
                    initializeAuthentication = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>>(ref fInitializeAuthentication, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>)Delegate.Combine(onInitializeAuthentication, value), onInitializeAuthentication);
                }
                while (!object.ReferenceEquals(initializeAuthentication, onInitializeAuthentication));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> onInitializeAuthentication, initializeAuthentication;
                initializeAuthentication = fInitializeAuthentication;
                do
                {
                    onInitializeAuthentication = initializeAuthentication;
                    initializeAuthentication = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>>(ref fInitializeAuthentication, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>)Delegate.Remove(onInitializeAuthentication, value), onInitializeAuthentication);
                }
                while (!object.ReferenceEquals(initializeAuthentication, onInitializeAuthentication));
            }
        }

        #endregion

        #region InitializedAuthentication

        /// <summary>
        /// Backing list for InitializedAuthentication; it too carries an IAuthentication, taken
        /// from its own raiser's argument.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> fInitializedAuthentication;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> InitializedAuthentication
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> onInitializedAuthentication, initializedAuthentication;
                initializedAuthentication = fInitializedAuthentication;
                do
                {
                    onInitializedAuthentication = initializedAuthentication;
                    initializedAuthentication = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>>(ref fInitializedAuthentication, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>)Delegate.Combine(onInitializedAuthentication, value), onInitializedAuthentication);
                }
                while (!object.ReferenceEquals(initializedAuthentication, onInitializedAuthentication));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>> onInitializedAuthentication, initializedAuthentication;
                initializedAuthentication = fInitializedAuthentication;
                do
                {
                    onInitializedAuthentication = initializedAuthentication;
                    initializedAuthentication = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>>(ref fInitializedAuthentication, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IAuthentication>>)Delegate.Remove(onInitializedAuthentication, value), onInitializedAuthentication);
                }
                while (!object.ReferenceEquals(initializedAuthentication, onInitializedAuthentication));
            }
        }

        #endregion

        #region InitializeUI

        /// <summary>
        /// Backing list for InitializeUI; handlers receive the IGUI passed to OnInitializeUI.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> fInitializeUI;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> InitializeUI
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> onInitializeUI, initializeUI;
                initializeUI = fInitializeUI;
                do
                {
                    onInitializeUI = initializeUI;
                    initializeUI = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>>(ref fInitializeUI, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>)Delegate.Combine(onInitializeUI, value), onInitializeUI);
                }
                while (!object.ReferenceEquals(initializeUI, onInitializeUI));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> onInitializeUI, initializeUI;
                initializeUI = fInitializeUI;
                do
                {
                    onInitializeUI = initializeUI;
                    initializeUI = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>>(ref fInitializeUI, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>)Delegate.Remove(onInitializeUI, value), onInitializeUI);
                }
                while (!object.ReferenceEquals(initializeUI, onInitializeUI));
            }
        }

        #endregion

        #region InitializedUI

        /// <summary>
        /// Backing list for InitializedUI; carries an IGUI from OnInitializedUI's argument.
        /// </summary>
        private static EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> fInitializedUI;

        public static event EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> InitializedUI
        {
            add
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> onInitializedUI, initializedUI;
                initializedUI = fInitializedUI;
                do
                {
                    onInitializedUI = initializedUI;
                    initializedUI = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>>(ref fInitializedUI, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>)Delegate.Combine(onInitializedUI, value), onInitializedUI);
                }
                while (!object.ReferenceEquals(initializedUI, onInitializedUI));
            }
            remove
            {
                EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>> onInitializedUI, initializedUI;
                initializedUI = fInitializedUI;
                do
                {
                    onInitializedUI = initializedUI;
                    initializedUI = Interlocked.CompareExchange<EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>>(ref fInitializedUI, (EventHandler<EventArgs<Dorvetec.ServiceProvider.IGUI>>)Delegate.Remove(onInitializedUI, value), onInitializedUI);
                }
                while (!object.ReferenceEquals(initializedUI, onInitializedUI));
            }
        }

        #endregion

        #region InitializeSystemServices

        /// <summary>
        /// Backing list for InitializeSystemServices. OnInitializeSystemServices hands the caller's
        /// List&lt;SystemServiceBase&gt; straight to the EventArgs constructor, with no copy or
        /// null check of its own here.
        /// </summary>
        private static EventHandler<EventArgs<List<SystemServiceBase>>> fInitializeSystemServices;

        public static event EventHandler<EventArgs<List<SystemServiceBase>>> InitializeSystemServices
        {
            add
            {
                EventHandler<EventArgs<List<SystemServiceBase>>> onInitializeSystemServices, initializeSystemServices;
                initializeSystemServices = fInitializeSystemServices;
                do
                {
                    onInitializeSystemServices = initializeSystemServices;
                    initializeSystemServices = Interlocked.CompareExchange<EventHandler<EventArgs<List<SystemServiceBase>>>>(ref fInitializeSystemServices, (EventHandler<EventArgs<List<SystemServiceBase>>>)Delegate.Combine(onInitializeSystemServices, value), onInitializeSystemServices);
                }
                while (!object.ReferenceEquals(initializeSystemServices, onInitializeSystemServices));
            }
            remove
            {
                EventHandler<EventArgs<List<SystemServiceBase>>> onInitializeSystemServices, initializeSystemServices;
                initializeSystemServices = fInitializeSystemServices;
                do
                {
                    onInitializeSystemServices = initializeSystemServices;
                    initializeSystemServices = Interlocked.CompareExchange<EventHandler<EventArgs<List<SystemServiceBase>>>>(ref fInitializeSystemServices, (EventHandler<EventArgs<List<SystemServiceBase>>>)Delegate.Remove(onInitializeSystemServices, value), onInitializeSystemServices);
                }
                while (!object.ReferenceEquals(initializeSystemServices, onInitializeSystemServices));
            }
        }

        #endregion

        #region InitializedSystemServices

        /// <summary>
        /// Backing list for InitializedSystemServices; no payload.
        /// </summary>
        private static EventHandler fInitializedSystemServices;

        public static event EventHandler InitializedSystemServices
        {
            add
            {
                EventHandler onInitializedSystemServices, initializedSystemServices;
                initializedSystemServices = fInitializedSystemServices;
                do
                {
                    onInitializedSystemServices = initializedSystemServices;
                    initializedSystemServices = Interlocked.CompareExchange<EventHandler>(ref fInitializedSystemServices, (EventHandler)Delegate.Combine(onInitializedSystemServices, value), onInitializedSystemServices);
                }
                while (!object.ReferenceEquals(initializedSystemServices, onInitializedSystemServices));
            }
            remove
            {
                EventHandler onInitializedSystemServices, initializedSystemServices;
                initializedSystemServices = fInitializedSystemServices;
                do
                {
                    onInitializedSystemServices = initializedSystemServices;
                    initializedSystemServices = Interlocked.CompareExchange<EventHandler>(ref fInitializedSystemServices, (EventHandler)Delegate.Remove(onInitializedSystemServices, value), onInitializedSystemServices);
                }
                while (!object.ReferenceEquals(initializedSystemServices, onInitializedSystemServices));
            }
        }

        #endregion

        #region Run

        /// <summary>
        /// Backing list for Run; no payload. Like every event here it fires synchronously, so the
        /// raise returns only after all Run handlers return.
        /// </summary>
        private static EventHandler fRun;

        public static event EventHandler Run
        {
            add
            {
                EventHandler onRun, run;
                run = fRun;
                do
                {
                    onRun = run;
                    run = Interlocked.CompareExchange<EventHandler>(ref fRun, (EventHandler)Delegate.Combine(onRun, value), onRun);
                }
                while (!object.ReferenceEquals(run, onRun));
            }
            remove
            {
                EventHandler onRun, run;
                run = fRun;
                do
                {
                    onRun = run;
                    run = Interlocked.CompareExchange<EventHandler>(ref fRun, (EventHandler)Delegate.Remove(onRun, value), onRun);
                }
                while (!object.ReferenceEquals(run, onRun));
            }
        }

        #endregion

        #region Closing

        /// <summary>
        /// Backing list for Closing; no payload.
        /// </summary>
        private static EventHandler fClosing;

        public static event EventHandler Closing
        {
            add
            {
                EventHandler onClosing, closing;
                closing = fClosing;
                do
                {
                    onClosing = closing;
                    closing = Interlocked.CompareExchange<EventHandler>(ref fClosing, (EventHandler)Delegate.Combine(onClosing, value), onClosing);
                }
                while (!object.ReferenceEquals(closing, onClosing));
            }
            remove
            {
                EventHandler onClosing, closing;
                closing = fClosing;
                do
                {
                    onClosing = closing;
                    closing = Interlocked.CompareExchange<EventHandler>(ref fClosing, (EventHandler)Delegate.Remove(onClosing, value), onClosing);
                }
                while (!object.ReferenceEquals(closing, onClosing));
            }
        }

        #endregion

        #region Error

        /// <summary>
        /// Backing list for Error; handlers receive the Exception passed to OnError.
        /// </summary>
        private static EventHandler<EventArgs<Exception>> fError;

        public static event EventHandler<EventArgs<Exception>> Error
        {
            add
            {
                EventHandler<EventArgs<Exception>> onError, error;
                error = fError;
                do
                {
                    onError = error;
                    error = Interlocked.CompareExchange<EventHandler<EventArgs<Exception>>>(ref fError, (EventHandler<EventArgs<Exception>>)Delegate.Combine(onError, value), onError);
                }
                while (!object.ReferenceEquals(error, onError));
            }
            remove
            {
                EventHandler<EventArgs<Exception>> onError, error;
                error = fError;
                do
                {
                    onError = error;
                    error = Interlocked.CompareExchange<EventHandler<EventArgs<Exception>>>(ref fError, (EventHandler<EventArgs<Exception>>)Delegate.Remove(onError, value), onError);
                }
                while (!object.ReferenceEquals(error, onError));
            }
        }

        #endregion

        #region AfterError

        /// <summary>
        /// Backing list for AfterError, also carrying an Exception. Nothing here links it to Error:
        /// each fires only when its own raiser is called.
        /// </summary>
        private static EventHandler<EventArgs<Exception>> fAfterError;

        public static event EventHandler<EventArgs<Exception>> AfterError
        {
            add
            {
                EventHandler<EventArgs<Exception>> onAfterError, afterError;
                afterError = fAfterError;
                do
                {
                    onAfterError = afterError;
                    afterError = Interlocked.CompareExchange<EventHandler<EventArgs<Exception>>>(ref fAfterError, (EventHandler<EventArgs<Exception>>)Delegate.Combine(onAfterError, value), onAfterError);
                }
                while (!object.ReferenceEquals(afterError, onAfterError));
            }
            remove
            {
                EventHandler<EventArgs<Exception>> onAfterError, afterError;
                afterError = fAfterError;
                do
                {
                    onAfterError = afterError;
                    afterError = Interlocked.CompareExchange<EventHandler<EventArgs<Exception>>>(ref fAfterError, (EventHandler<EventArgs<Exception>>)Delegate.Remove(onAfterError, value), onAfterError);
                }
                while (!object.ReferenceEquals(afterError, onAfterError));
            }
        }

        #endregion

        #endregion

        #region On...

        /// <summary>
        /// The parameter holds the field's value from the moment of the call, so handlers added or
        /// removed during this raise affect only later raises. Handlers run in subscription order
        /// on the caller's thread; if one throws, the rest are skipped and the exception reaches
        /// the raiser's caller.
        /// </summary>
        private static void On(EventHandler handler)
        {
            // Reference test for an empty list; invoking a null delegate would throw
            // NullReferenceException. ReferenceEquals avoids the delegate equality operators.
            if (!object.ReferenceEquals(handler, null))
                handler(null, EventArgs.Empty);
        }

        /// <summary>
        /// T is inferred from the field's handler type, so each typed raiser picks this overload.
        /// One EventArgs&lt;T&gt; is built per raise and shared by every handler in the list.
        /// </summary>
        private static void On<T>(EventHandler<EventArgs<T>> handler, T data)
        {
            // The args object is created only after the null check, so a raise with no subscribers
            // allocates nothing; data is passed on even when null.
            if (!object.ReferenceEquals(handler, null))
                handler(null, new EventArgs<T>(data));
        }

        #endregion

        #region OnInitialize...

        /// <summary>
        /// Raisers are internal, so only code in this assembly can fire events, while anyone may
        /// subscribe. Each passes its field once, giving On the snapshot described there.
        /// </summary>
        internal static void OnInitializeCore()
        {
            On(fInitializeCore);
        }

        /// <summary>
        /// Parameter type matches the event's payload, so the generic On overload binds without an
        /// explicit type argument.
        /// </summary>
        internal static void OnInitializeConfiguration(IConfiguration configuration)
        {
            On(fInitializeConfiguration, configuration);
        }

        /// <summary>
        /// Raises InitializedCore with no payload.
        /// </summary>
        internal static void OnInitializedCore()
        {
            On(fInitializedCore);
        }

        /// <summary>
        /// Forwards the type factory to InitializeExpanders handlers.
        /// </summary>
        internal static void OnInitializeExpanders(ITypeFactory typeFactory)
        {
            On(fInitializeExpanders, typeFactory);
        }

        /// <summary>
        /// Raises InitializeExpander once per call; a raiser announcing several expanders calls
        /// this once for each name.
        /// </summary>
        internal static void OnInitializeExpander(string expander)
        {
            On(fInitializeExpander, expander);
        }

        /// <summary>
        /// Counterpart of OnInitializeExpander with the same string payload.
        /// </summary>
        internal static void OnInitializedExpander(string expander)
        {
            On(fInitializedExpander, expander);
        }

        /// <summary>
        /// Raises InitializedExpanders; it carries no list of names, so handlers wanting one must
        /// collect them from InitializedExpander.
        /// </summary>
        internal static void OnInitializedExpanders()
        {
            On(fInitializedExpanders);
        }

        /// <summary>
        /// Raises InitializeServices with no payload.
        /// </summary>
        internal static void OnInitializeServices()
        {
            On(fInitializeServices);
        }

        /// <summary>
        /// Raises InitializedServices with no payload.
        /// </summary>
        internal static void OnInitializedServices()
        {
            On(fInitializedServices);
        }

        /// <summary>
        /// Forwards the persistence object to InitializeDB handlers.
        /// </summary>
        internal static void OnInitializeDB(IPersistence p)
        {
            On(fInitializeDB, p);
        }

        /// <summary>
        /// Raises InitializedDB with no payload.
        /// </summary>
        internal static void OnInitializedDB()
        {
            On(fInitializedDB);
        }

        /// <summary>
        /// Forwards the license object to InitializeLicense handlers.
        /// </summary>
        internal static void OnInitializeLicense(ILicense lic)
        {
            On(fInitializeLicense, lic);
        }

        /// <summary>
        /// Forwards its own license argument to InitializedLicense handlers.
        /// </summary>
        internal static void OnInitializedLicense(ILicense lic)
        {
            On(fInitializedLicense, lic);
        }

        /// <summary>
        /// Forwards the caller's list reference to InitializeSystemServices handlers.
        /// </summary>
        internal static void OnInitializeSystemServices(List<SystemServiceBase> services)
        {
            On(fInitializeSystemServices, services);
        }

        /// <summary>
        /// Raises InitializedSystemServices with no payload.
        /// </summary>
        internal static void OnInitializedSystemServices()
        {
            On(fInitializedSystemServices);
        }

        /// <summary>
        /// Forwards the authentication object to InitializeAuthentication handlers.
        /// </summary>
        internal static void OnInitializeAuthentication(IAuthentication auth)
        {
            On(fInitializeAuthentication, auth);
        }

        /// <summary>
        /// Forwards its own authentication argument to InitializedAuthentication handlers.
        /// </summary>
        internal static void OnInitializedAuthentication(IAuthentication auth)
        {
            On(fInitializedAuthentication, auth);
        }

        /// <summary>
        /// Forwards the GUI object to InitializeUI handlers.
        /// </summary>
        internal static void OnInitializeUI(IGUI ui)
        {
            On(fInitializeUI, ui);
        }

        /// <summary>
        /// Forwards its own GUI argument to InitializedUI handlers.
        /// </summary>
        internal static void OnInitializedUI(IGUI ui)
        {
            On(fInitializedUI, ui);
        }

        /// <summary>
        /// Raises Run and blocks until every Run handler returns.
        /// </summary>
        internal static void OnRun()
        {
            On(fRun);
        }

        #endregion

        #region OnClosing

        /// <summary>
        /// Raises Closing with no payload.
        /// </summary>
        internal static void OnClosing()
        {
            On(fClosing);
        }
        #endregion

        #region OnError

        /// <summary>
        /// Exceptions thrown by Error handlers are not caught here, so one would reach the caller
        /// of OnError in place of the exception being reported.
        /// </summary>
        internal static void OnError(Exception exc)
        {
            On(fError, exc);
        }

        #endregion

        #region OnAfterError

        /// <summary>
        /// Raises AfterError only when called; OnError does not call it, so the caller decides
        /// whether and when the second stage runs.
        /// </summary>
        internal static void OnAfterError(Exception exc)
        {
            On(fAfterError, exc);
        }

        #endregion
    }
}
