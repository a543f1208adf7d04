/*
 * Holds a runtime Type together with a string-keyed map of FieldInfo objects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Dorvetec.Persistence
{
	internal class GeneratedType
	{
		public Type type;
		public Dictionary<string, FieldInfo> backingFields;
	}
}
