using System;

namespace System.Data.Linq {
	/// <summary>
	/// Wyjątek obsługujący wysłanie obiektu EntityRef do stałego kontekstu danych
	/// </summary>
	public class ForeignKeyReferenceAlreadyHasValueException : Exception {
		/// <summary>Wyjątek informuje o tym, iż obiekt typu EntityRef posiada już wartość, z tego powodu nie można go wysłać do stałego kontekstu baz danych</summary>
		public ForeignKeyReferenceAlreadyHasValueException(){}
	}
}
