using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Configuration
{
	/// <summary>
	/// Flat key/value settings; keys are compared case-insensitively ("DB" and "db" are one key).
	/// </summary>
	public abstract class ConfigurationBase : ServiceBase, IConfiguration
	{
		protected readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Null when the key is absent; setting null removes the key.
		/// </summary>
		public string this[string key]
		{
			get
			{
				string value;
				lock (values)
					return values.TryGetValue(key, out value) ? value : null;
			}
			set
			{
				lock (values)
				{
					if (value == null)
						values.Remove(key);
					else
						values[key] = value;
				}
			}
		}

		public string GetString(string key, string _default)
		{
			string value = this[key];
			return value == null ? _default : value;
		}

		public int GetInt(string key, int _default)
		{
			int value;
			return int.TryParse(this[key], out value) ? value : _default;
		}

		public bool GetBool(string key, bool _default)
		{
			bool value;
			return bool.TryParse(this[key], out value) ? value : _default;
		}

		public void Set(string key, object value)
		{
			this[key] = value == null ? null : value.ToString();
		}

		public IConfiguration Clone()
		{
			MemoryConfiguration copy = new MemoryConfiguration();
			lock (values)
				foreach (KeyValuePair<string, string> pair in values)
					copy.values[pair.Key] = pair.Value;
			return copy;
		}
	}
}
