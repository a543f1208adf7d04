/*
 * Keeps locale objects grouped by the type they were registered under, and hands out the one whose
 * language matches the current language, caching that choice per type. InitializeService must run
 * first. It creates the locale table, takes the language from configuration or the current
 * culture, and registers the two built-in locales. Register and Get then share the table and the
 * cache under one lock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace Dorvetec.ServiceProvider.BuiltIn
{
    class DefaultLocalization : ServiceBase, ILocalization
    {
        private string language;
        private Dictionary<Type, List<ILocale>> locales;
        /// <summary>
        /// Holds the locale chosen for each type. A null value means nothing is cached yet, and
        /// each Register sets it back to null so the next Get searches again.
        /// </summary>
        private Dictionary<Type, ILocale> cache = null;
        private object syncroot = new object();

        public string Language
        {
            get
            {
                return language;
            }

            set
            {
                language = value;
            }
        }

        /// <summary>
        /// Locales are grouped by the type argument T, not by the object's runtime type. Get must
        /// therefore be called with the same T that was used here, as in
        /// Register&lt;DorvetecLocale&gt; and Get&lt;DorvetecLocale&gt;.
        /// </summary>
        public void Register<T>(T locale)
            where T: ILocale
        {
            lock (syncroot)
            {
                Type type = typeof(T);

                if (!locales.ContainsKey(type))
                    locales[type] = new List<ILocale>();

                locales[type].Add(locale);

                cache = null; // force re-caching on next query
            }
        }

        public T Get<T>()
            where T : ILocale
        {
            lock (syncroot)
            {
                Type type = typeof(T);

                if (cache != null && cache.ContainsKey(type))
                    return (T) cache[type];

                if (!locales.ContainsKey(type))
                    throw new ArgumentException("No localization found for " + type.Name + ".");

                T result = default(T);

                foreach (T locale in locales[type])
                {
                    // && binds tighter than ||, so the first locale in the list is taken as a
                    // fallback. Any later locale whose language matches, with underscores read as
                    // hyphens, replaces it. With Language "en_GB", the en-GB locale beats the
                    // pl-PL one registered first. With "de-DE", pl-PL stays.
                    if (locale.Language != null && Language != null && locale.Language.Replace("_", "-") == Language.Replace("_", "-") || result == null)
                    {
                        result = locale;
                    }
                }
                
                if (cache == null)
                    cache = new Dictionary<Type, ILocale>();

                cache[type] = result;

                return result;
            }
        }

        public override void InitializeService(Transaction tr, IConfiguration configuration)
        {
            base.InitializeService(tr, configuration);

            // initialization sequence
            locales = new Dictionary<Type, List<ILocale>>();

            if (configuration == null)
            {
                language = CultureInfo.CurrentCulture.Name;
            }
            else
            {
                language = configuration.GetString("language", CultureInfo.CurrentCulture.Name);
            }

            // Registration order sets the fallback: pl_PL goes first, so it is what Get returns
            // when no locale's language matches.
            Register<DorvetecLocale>(new pl_PL());
            Register<DorvetecLocale>(new en_GB());

        }
    }
}
