/*
 * Names new components as the type name followed by the lowest free counter from 1, and accepts
 * only names made of letters and digits that start with a letter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Tworzenie nazwy dostępnej dla formantu
	/// </summary>
	class NameCreationService : INameCreationService
	{
		public string CreateName(IContainer container, Type dataType)
		{
			int id = 0;
			string name = dataType.Name;
			while (true)
			{
				id++;
				// With Linia1 and Linia2 taken, the loop stops at 3 and yields Linia3.
				if (container.Components[name + id.ToString()] == null)
				{
					break;
				}
			}
			return name + id.ToString();
		}

		public void ValidateName(string name)
		{
			if (!IsValidName(name))
				throw new ArgumentException("Invalid name: "+name);
		}

		public bool IsValidName(string name)
		{
			if (name == null || name.Length == 0)
				return false;
			if (!Char.IsLetter(name, 0))
				return false;

			if (name.StartsWith("_") == true)
				return false;

			for (int i=0; i<name.Length; i++)
			{
				if (!Char.IsLetterOrDigit(name, i))
					return false;
			}
			return true;
		}
	}
}
