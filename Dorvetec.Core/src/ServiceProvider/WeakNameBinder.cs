using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Binds serialized types by name without assembly versions, so that files written by an
	/// older build (reports, label designs, parameters) still load after an upgrade.
	/// </summary>
	public class WeakNameBinder : SerializationBinder {
		private static readonly Regex version = new Regex(@",\s*(Version|Culture|PublicKeyToken)=[^,\]]*");

		public override Type BindToType(string assemblyName, string typeName) {
			typeName = version.Replace(typeName, "");
			string asm = new AssemblyName(assemblyName).Name;
			Type t = Type.GetType(typeName + ", " + asm);
			if (t != null)
				return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				t = a.GetType(typeName);
				if (t != null)
					return t;
			}
			return Type.GetType(typeName + ", " + assemblyName, true);
		}
	}
}
