/*
 * Single lazily created store that loads and saves the BrowserPropertiesSet through the registered
 * IParametersProvider. If obtaining the parameters throws NotImplementedException, parameters
 * stays null. Get then returns fresh default settings and Save does nothing.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Przechowuje parametry przegladarek
    /// </summary>
    class BrowserPropertiesStore
    {
        static BrowserPropertiesStore instance;
        IParameters<BrowserPropertiesSet> parameters;

        public static BrowserPropertiesStore Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (instance == null)
                    instance = new BrowserPropertiesStore();
                return instance;
            }
        }

        private BrowserPropertiesStore()
        {
            try
            {
                IParametersProvider provider = Services.Get<IParametersProvider>();
                parameters = provider.Get<BrowserPropertiesSet>(false);
            }
            catch (NotImplementedException)
            {
            }
        }

        public BrowserProperties Get(Type browserType)
        {
            if (parameters == null)
                return new BrowserProperties(browserType);
            // Reloads before every lookup. A newly created entry joins the loaded set but is only
            // persisted by Save.
            parameters.Load();
            BrowserPropertiesSet set = parameters.Get;
            BrowserProperties props = set.Get(browserType);
            return props;
        }

        public void Save(BrowserProperties props)
        {
            if (parameters != null)
            {
                // Replaces the entry with the same type name in the set currently held, or appends
                // it, then persists the set.
                parameters.Get.AddOrReplace(props);
                parameters.Save();
            }
        }
    }
}
