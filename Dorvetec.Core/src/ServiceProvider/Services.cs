/*
 * Process-wide registry that maps service interfaces to registered implementation types and hands
 * out instances according to attributes on the requested type. Register creates a throwaway
 * instance for PreLoad and records the type; Get resolves through GetImpl, which settles the
 * transaction and instantiation model and then calls the private Instantiate to build the most
 * recently registered assignable type. Singletons are cached here, transactional singletons are
 * looked up in and registered with the transaction, and services built on a transaction created
 * here dispose that transaction when disposed. The shared instance is created lazily and seeded
 * with two built-in services.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using Dorvetec.ServiceProvider.BuiltIn;
using System.Linq;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// Provides access to registered services
    /// </summary>
    public class Services
    {
        /// <summary>
        /// Instance of Services class
        /// </summary>
        private static Services instance;

        /// <summary>
        /// Registered implementation types in registration order; lookups scan from the end, so a
        /// later matching registration wins over an earlier one.
        /// </summary>
        private List<Type> services;

        private Dictionary<Type, IService> singletons;

        private Dictionary<Type, InstantiationModel> cachedInstantiationModel;

        private Dictionary<Type, TransactionModel> cachedTransactionModel;

        public static Services Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before the built-in registrations because Register goes back
                    // through Instance, which must then return this object instead of creating
                    // another.
                    instance = new Services();
                    Register<DefaultLocalization>();
                    Register<DorvetecBrand>();
                }
                return instance;
            }
        }

        internal static bool Available
        {
            // True once more types are registered than the two added by Instance.
            get { return Instance.services.Count > 2; }
        }

        private Services()
        {
            this.services = new List<Type>();
            this.singletons = new Dictionary<Type, IService>();
            this.cachedInstantiationModel = new Dictionary<Type, InstantiationModel>();
            this.cachedTransactionModel = new Dictionary<Type, TransactionModel>();
        }

        /// <summary>
        /// Registers the service.
        /// </summary>
        public static void Register<T>() where T : IService, new()
        {
            // A throwaway instance used only for PreLoad; Get creates fresh instances later. If
            // PreLoad throws, the type is not recorded.
            T t = new T();

            // Attempt to use /AppConfig to configure before registration.
            IConfiguration config;
            if (t is IConfiguration)
            {
                config = instance as IConfiguration;
            }
            else
            {
                // Configuration is optional here: Get throws NotImplementedException when no
                // configuration service is registered, and PreLoad then receives null.
                try { config = Get<IConfiguration>(); }
                catch (NotImplementedException) { config = null; }
            }

            t.PreLoad(config);
            Instance.services.Add(typeof(T));
        }

        public static T Instantiate<T>() where T : IInstantiableService, new()
        {
            return Instantiate<T>(null);
        }

        public static T Instantiate<T>(IConfiguration config) where T : IInstantiableService, new()
        {
            // Created through ServicesHelper.Create, so a registered type factory may substitute
            // another type for T.
            T t = ServicesHelper.Create<T>();

            t.PreLoad(config);

            Transaction transaction = BeginTransaction();
            // Only the service's own initialization gets the registered configuration, optional as
            // in Register. PreLoad above received the caller's value, which may be null.
            if (config == null)
            {
                try { config = Get<IConfiguration>(); }
                catch (NotImplementedException) { config = null; }
            }

            // The service gets its own auto-committing transaction, registered with the flag
            // GetImpl uses for transactional singletons, and disposing the service disposes that
            // transaction through instance_OnDispose.
            transaction.AutoCommit = true;
            transaction.RegisterService<T>(t, true);
            t.OnDispose += instance_OnDispose;
            t.InitializeService(transaction, config);
            return t;
        }

        public static void Unregister<T>() where T : IService
        {
            // A cached singleton is disposed and released before removal; instances handed out
            // under other models are left alone.
            if (Instance.singletons.ContainsKey(typeof(T)))
            {
                IService s = Instance.singletons[typeof(T)];
                s.Dispose();
                s.Release();
                Instance.singletons.Remove(typeof(T));
            }
            // List.Remove drops only the first matching entry, so a type registered twice stays
            // registered once.
            Instance.services.Remove(typeof(T));
        }

        public static bool IsRegistered<T>() where T : IService
        {
            Type superType = typeof(T);

            foreach (Type type in Instance.services)
            {
                // Assignability makes an interface or base type count as registered when any
                // implementation is.
                if (superType.IsAssignableFrom(type)) return true;
            }

            return false;
        }

        public static Transaction BeginTransaction()
        {
            return new Transaction();
        }

        public static Transaction BeginOrWrapContextTransaction()
        {
            // An ambient context transaction is wrapped; otherwise a new one is started and its
            // Context is disposed together with it.
            if (Context<Transaction>.Current != null)
                return new Transaction(Context<Transaction>.Current);
            else
            {
                Transaction tx = BeginTransaction();
                var ctx = tx.Context;
                tx.OnDispose += (_) => ctx.Dispose();
                return tx;
            }
        }

        public static Transaction BeginOrWrapTransaction(Transaction tr)
        {
            // A finished or missing transaction cannot be wrapped, so a new one is started.
            if (tr == null || tr.Finished)
                return new Transaction();
            else
                return new Transaction(tr);
        }

        public static T Get<T>() where T : IService
        {
            return Instance.GetImpl<T>(null);
        }

        public static T Get<T>(Transaction transaction) where T : IService
        {
            return Instance.GetImpl<T>(transaction);
        }

        private T Instantiate<T>(Transaction transaction, InstantiationModel model) where T : IService
        {
            Type type = typeof(T);

            // Singletons are served from the cache that GetImpl fills.
            if (model == InstantiationModel.Singleton && singletons.ContainsKey(type))
            {
                return (T)singletons[type];
            }

            T service;

            if (model == InstantiationModel.TransactionalSingleton)
            {
                // An instance already registered with this transaction is returned; otherwise a
                // new one is built below and GetImpl registers it.
                service = transaction.GetInstanced<T>();
                if (service != null) return service;
            }

            for (int i = services.Count - 1; i >= 0; i--)
            {
                Type t = services[i];
                if (type.IsAssignableFrom(t))
                {
                    // Activator.CreateInstance needs a public parameterless constructor; the
                    // instance is initialised with the transaction and configuration before it is
                    // returned.
                    service = (T)Activator.CreateInstance(t);

                    //ATTENTION: In case an IConfiguration service is just being instanced
                    // a recursion problem would incur: the call to the Get<IConfiguration> method
                    // would fall in an infinite recursion loop (this Instantiate method is called by
                    // Get method). A special treatment is given to the instantiation of a IConfiguration
                    // service by not recalling Get, oppositely all services get their configuration by
                    // asking the already registered IConfiguration service. Indeed a IConfiguration
                    // service must require as parameter for the InitializeService method and not get it
                    // from Get method. The alternative is to push Configuration like service treatment
                    // in a factory...
                    IConfiguration config;
                    if (service is IConfiguration)
                    {
                        config = service as IConfiguration;
                    }
                    else
                    {
                        try { config = Get<IConfiguration>(transaction); }
                        catch (NotImplementedException) { config = null; }
                    }
                    service.InitializeService(transaction, config);
                    return service;
                }
            }
            // Callers elsewhere catch this exception to treat an optional service as absent.
            throw new NotImplementedException("Service for " + type.Name + " not registered");
        }

        private InstantiationModel GetInstantiationModel<T>() where T : IService
        {
            Type type = typeof(T);
            if (!cachedInstantiationModel.ContainsKey(type))
            {
                // Read once per requested type and cached; inherit is true, and a type without the
                // attribute is Instanced.
                object[] attr = type.GetCustomAttributes(typeof(InstantiationAttribute), true);
                InstantiationModel model = InstantiationModel.Instanced; ;
                if (attr.Length > 0)
                    model = ((InstantiationAttribute)attr[0]).Value;
                this.cachedInstantiationModel[type] = model;
            }
            return this.cachedInstantiationModel[type];
        }

        private TransactionModel GetTransactionModel<T>() where T : IService
        {
            Type type = typeof(T);
            if (!cachedTransactionModel.ContainsKey(type))
            {
                // Same caching for the transaction model, with AutoReadOnly as the default.
                object[] attr = type.GetCustomAttributes(typeof(TransactionAttribute), true);
                TransactionModel model = TransactionModel.AutoReadOnly;
                if (attr.Length > 0)
                    model = ((TransactionAttribute)attr[0]).Value;
                this.cachedTransactionModel[type] = model;
            }
            return this.cachedTransactionModel[type];
        }

        private T GetImpl<T>(Transaction transaction) where T : IService
        {
            // Always resolves against the innermost wrapped transaction, so wrappers share the
            // services of the transaction they wrap.
            while (transaction != null && transaction.Wrapped != null)
            {
                transaction = transaction.Wrapped;
            }

            Type type = typeof(T);

            if (transaction != null && transaction.Finished) throw new ArgumentException("Transaction already finished");

            InstantiationModel model = GetInstantiationModel<T>();

            TransactionModel tmodel = GetTransactionModel<T>();

            bool createdTx = false;
            // With no caller transaction, Auto models get a new one here and only AutoWritable
            // commits automatically; e.g. an AutoReadOnly service fetched without a transaction
            // gets one with AutoCommit false.
            if (transaction == null && (tmodel == TransactionModel.AutoReadOnly || tmodel == TransactionModel.AutoWritable))
            {
                transaction = BeginTransaction();
                transaction.AutoCommit = (tmodel == TransactionModel.AutoWritable);
                createdTx = true;
            }

            // Required and TransactionalSingleton services fail fast instead of running without a
            // transaction.
            if (tmodel == TransactionModel.Required && transaction == null)
                throw new InvalidOperationException("Service " + type.Name + " requires transaction");

            if (model == InstantiationModel.TransactionalSingleton && transaction == null)
                throw new InvalidOperationException("Service " + type.Name + " requires transaction");

            T service = Instantiate<T>(transaction, model);


            // A non-singleton that owns a transaction created here disposes it when the service
            // itself is disposed.
            if (model != InstantiationModel.Singleton && createdTx)
                service.OnDispose += instance_OnDispose;

            if (model == InstantiationModel.Singleton)
                singletons[type] = service;

            // The flag marks transactional singletons, so later lookups in the same transaction
            // return this instance.
            if (model != InstantiationModel.Singleton && transaction != null)
                transaction.RegisterService<T>(service, model == InstantiationModel.TransactionalSingleton);

            return service;
        }

        private static void instance_OnDispose(IService service)
        {
            if (service.Transaction != null)
                service.Transaction.Dispose();
        }
    }
}
