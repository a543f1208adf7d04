using System;
using System.Runtime.Serialization;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// The WeakNameBinder for files and stored data that may come from another user or place
	/// (label designs, backups, parameters, report setups): it binds the program's own types and
	/// the plain framework types they hold, and refuses any other type.
	/// </summary>
	public class TrustedTypesBinder : WeakNameBinder {
		public override Type BindToType(string assemblyName, string typeName) {
			Type t = base.BindToType(assemblyName, typeName);
			if (!Trusted(t))
				throw new SerializationException("Type " + t.FullName + " is not allowed in this data.");
			return t;
		}

		static bool Trusted(Type t) {
			if (t.IsArray)
				return Trusted(t.GetElementType());
			if (t.IsGenericType) {
				foreach (Type argument in t.GetGenericArguments())
					if (!Trusted(argument))
						return false;
				t = t.GetGenericTypeDefinition();
			}
			string assembly = t.Assembly.GetName().Name;
			if (assembly.StartsWith("Dorvetec") || assembly.StartsWith("Inwentaryzacja"))
				return true;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan)
				|| t == typeof(Guid) || t == typeof(Nullable<>) || t.FullName == "System.UnitySerializationHolder")
				return true;
			return t.Namespace == "System.Collections" || t.Namespace == "System.Collections.Generic" || t.Namespace == "System.Drawing";
		}
	}
}
