/*
 * Maps requested types to replacement types and keeps optional per-type pools of prebuilt objects,
 * both filled by scanning assemblies. InitializeService must run first. It creates the two
 * dictionaries and hooks AssemblyLoad so later assemblies are scanned. It then scans the loaded
 * assemblies whose full name does not start with System, Microsoft or Dorvetec, and loads the DLL
 * named by the "expander" setting. A scan runs each concrete IExpander, maps each
 * ExpanderAttribute target to its type and builds an ObjectPool for each PooledObjectAttribute
 * type. Create<T> resolves T through the map, then takes from that type's pool or builds an
 * instance with Activator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorvetec.ServiceProvider;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace Dorvetec.TypeFactory
{
    class ObjectPool
    {
        private Type type;
        private int size;
        private bool winforms;
        private Queue<object> pool;
        private System.Threading.Timer timer;
        /// <summary>
        /// Shared by all WinForms pools and created alongside the single Application.Idle
        /// subscription, so it stays null until the first such pool is built.
        /// </summary>
        private static List<ObjectPool> wfpools;

        public ObjectPool(Type type, int size, bool winforms)
        {
            this.type = type;
            this.size = size;
            this.winforms = winforms;
            this.pool = new Queue<object>();
            // WinForms pools are refilled from the UI idle loop; others get a timer whose FillPool
            // first runs after 1000 ms and then every 5000 ms.
            if (winforms)
            {
                // Must precede the Add below, since this call is what creates the shared list.
                InitializeWFIdle();
                wfpools.Add(this);
            }
            else
                this.timer = new System.Threading.Timer(this.FillPool, null, 1000, 5000);
        }

        private void InitializeWFIdle()
        {
            if (wfpools == null)
            {
                Application.Idle += new EventHandler(Application_Idle);
                wfpools = new List<ObjectPool>();
            }
        }

        private void FillPool(object state)
        {
            while (pool.Count < size)
            {
                lock (this)
                    pool.Enqueue(CreateInstance());
            }
        }

        static void Application_Idle(object sender, EventArgs e)
        {
            // Walks the pools in creation order, builds at most one instance per Idle event, then
            // returns. An earlier short pool is therefore refilled completely before later pools
            // get anything.
            foreach (ObjectPool op in wfpools)
            {
                lock (op)
                    if (op.pool.Count < op.size)
                    {
                        object obj = op.CreateInstance();
                        op.pool.Enqueue(obj);
                        return;
                    }
            }
        }

        public void Invalidate()
        {
            lock(this)
                this.pool.Clear();
        }            

        public object GetOrCreateInstance()
        {
            // Only the dequeue is locked; an empty pool falls through to building a fresh instance
            // outside the lock instead of waiting for a refill.
            lock (this)
            {
                if (pool.Count > 0)
                    return pool.Dequeue();
            }
            return CreateInstance();
        }

        /// <summary>
        /// Its Type parameter makes it bind to the static CreateWinFormsInstance(Type) overload,
        /// not to the parameterless instance method.
        /// </summary>
        delegate object CreateObjectDelegate(Type type);

        private object CreateInstance()
        {
            if (winforms)
                return CreateWinFormsInstance();
            else
                return TypeFactory.CreateInternal(type);
        }

        private object CreateWinFormsInstance()
        {
            Form form = Dorvetec.ServiceProvider.Services.Get<Dorvetec.ServiceProvider.IGUI>().Form;

            if (form.InvokeRequired)
            {
                // Off the UI thread (for example from the pool timer), Invoke blocks until the
                // form's thread has run the static overload with type, then returns the object it
                // built.
                object result = form.Invoke(new CreateObjectDelegate(CreateWinFormsInstance), type);

                return result;
            }
            else
                return TypeFactory.CreateInternal(type);
        }

        static object CreateWinFormsInstance(Type type)
        {
            return TypeFactory.CreateInternal(type);
        }
    }

    /// <summary>
    /// L'éxpanseur de Dorvetec
    /// </summary>
    public class TypeFactory : ServiceBase, ITypeFactory
    {
        /// <summary>
        /// Requested type to created type; a lookup follows one entry only, not chains.
        /// </summary>
        Dictionary<Type, Type> map;
        Dictionary<Type, ObjectPool> objectPool;
        bool loaded;
        /// <summary>
        /// Holds the ExpanderInfoAttribute version text, or the simple name, of the last scanned
        /// assembly that had expanders.
        /// </summary>
        String version;

        /// <summary>
        /// Message d'initialisation
        /// </summary>
        public override void InitializeService(Transaction tr, IConfiguration configuration)
        {
            base.InitializeService(tr, configuration);
            
            map = new Dictionary<Type, Type>();
            objectPool = new Dictionary<Type, ObjectPool>();

            // Hooked before the current assemblies are listed, so an assembly loaded in between is
            // still scanned.
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
            Assembly[] afterLoadList = AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly assembly in afterLoadList)
                LoadIfNotStandard(assembly);

            string expander = this.Configuration.GetString("expander", "");
            Load(expander);
        }

        void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            LoadIfNotStandard(args.LoadedAssembly);
        }

        /// <summary>
        /// Charge un dll d'expanseur
        /// </summary>
        public void Load(string assembly)
        {
            if (File.Exists(assembly))
            {
                // Loading raises AssemblyLoad, so CurrentDomain_AssemblyLoad passes the new
                // assembly to LoadIfNotStandard.
                Assembly expander = Assembly.LoadFile(Path.GetFullPath(assembly));
            }
        }

        void LoadIfNotStandard(Assembly asm)
        {
            // Dynamic assemblies are skipped because GetExportedTypes is not supported on them.
            if (asm is System.Reflection.Emit.AssemblyBuilder)  // .NET 4
                return;
            // A plain prefix test on the full name, so any name merely beginning with these
            // letters is skipped too.
            if (asm.FullName.StartsWith("System") || asm.FullName.StartsWith("Microsoft") ||
                asm.FullName.StartsWith("Dorvetec"))
                return;
            Load(asm);
        }

        /// <summary>
        /// Lance les modules à charger de l'assemblage spécifié
        /// </summary>
        public void Load(Assembly asm)
        {
            loaded = true;

            Type[] exportedTypes = asm.GetExportedTypes();

            bool found = false;
            foreach (Type t in exportedTypes)
            {
                if (typeof(IExpander).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                {
                    // charge le code de l'éxpanseur
                    IExpander expander = Activator.CreateInstance(t) as IExpander;
                    expander.Run();
                    found = true;
                }

                // récupère les expandeurs de type
                if (Attribute.IsDefined(t, typeof(ExpanderAttribute)))
                {
                    ExpanderAttribute expanderAttr = Attribute.GetCustomAttribute(
                        t, typeof(ExpanderAttribute)
                        ) as ExpanderAttribute;

                    // A later ExpanderAttribute with the same Target replaces the earlier mapping.
                    map[expanderAttr.Target] = t;

                    found = true;
                }

                if (Attribute.IsDefined(t, typeof(PooledObjectAttribute)))
                {
                    PooledObjectAttribute pooAttr = Attribute.GetCustomAttribute(
                        t, typeof(PooledObjectAttribute)
                        ) as PooledObjectAttribute;

                    objectPool[t] = new ObjectPool(t, pooAttr.PoolSize, pooAttr.NeedWinFormsContext);
                }
            }

            // Set only by assemblies with an IExpander or ExpanderAttribute; pooled types alone do
            // not count.
            if (found)
            {
                ExpanderInfoAttribute ei = Attribute.GetCustomAttribute(
                    asm, typeof(ExpanderInfoAttribute)) as ExpanderInfoAttribute;

                if (ei == null)
                    version = asm.GetName().Name;
                else
                    version = ei.VersionInfo;
            }
        }

        /// <summary>
        /// Récupère le type mappé pour le type spécifié
        /// </summary>
        public System.Type Get(Type t)
        {
            if (map.ContainsKey(t))
                return map[t];
            else
                return t;
        }

        /// <summary>
        /// Récupère le type mappé pour le type spécifié
        /// </summary>
        public System.Type Get<T>()
        {
            Type t = typeof(T);
            if (map.ContainsKey(t))
                return map[t];
            else
                return t;
        }

        /// <summary>
        /// Crée un instance pour le type spécifié
        /// </summary>
        public T Create<T>()
        {
            Type t = Get<T>();
            // The pool is keyed by the mapped type: after Register<Base, Derived>() with Derived
            // pooled, Create<Base>() takes from Derived's pool.
            if (objectPool.ContainsKey(t))
                return (T)objectPool[t].GetOrCreateInstance();
            else
                return (T)CreateInternal(t);
        }

        public void InvalidatePool()
        {
            foreach (ObjectPool pool in objectPool.Values)
                pool.Invalidate();
        }

        /// <summary>
        /// Needs a public parameterless constructor; an exception thrown inside that constructor
        /// arrives as TargetInvocationException and is rewrapped below.
        /// </summary>
        internal static object CreateInternal(Type t)
        {
            try
            {
                return Activator.CreateInstance(t);

            }
            catch (TargetInvocationException tie)
            {
                throw new ActivationException(tie);
            }
        }

        /// <summary>
        /// Enregistre un type
        /// </summary>
        public void Register<T>()
        {
            Type t = typeof(T);
            // Maps T and each of its base types up to the first System. or Dorvetec. type to T. A
            // chain that never reaches such a type ends at a null base type.
            while (!t.FullName.StartsWith("System.") && !t.FullName.StartsWith("Dorvetec."))
            {
                map[t] = typeof(T);
                t = t.BaseType;
            }
        }

        /// <summary>
        /// Enregistre un type depuis un code
        /// </summary>
        public void Register<TExpanded, TExpanding>()
            where TExpanding : TExpanded
        {
            // Overwrites any existing mapping for TExpanded, including one set from an
            // ExpanderAttribute.
            map[typeof(TExpanded)] = typeof(TExpanding);
        }

        public bool Loaded
        {
            get { return loaded; }
        }

        public string Version
        {
            get { return version; }
        }
    }

    class ActivationException : Exception
    {
        /// <summary>
        /// The message is the inner exception's type name plus its message, for example
        /// "InvalidOperationException: bad state".
        /// </summary>
        public ActivationException(TargetInvocationException tie)
            : base(tie.InnerException.GetType().Name + ": " + tie.InnerException.Message, tie.InnerException)
        {
        }

        public override string StackTrace
        {
            get
            {
                // Lists the failing constructor's stack first, then a --> separator, then the
                // stack where the wrapping happened.
                return InnerException.StackTrace + "\n-->\n" + base.StackTrace;
            }
        }
    }
}
