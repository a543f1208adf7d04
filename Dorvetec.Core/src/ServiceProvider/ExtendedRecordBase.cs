using System;
using System.Linq.Expressions;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Podstawowa klasa rekordów zawierających rekordy dogrupowane.
	/// </summary>
	[System.Serializable]
	public abstract class ExtendedRecordBase : RecordBase
	{
		private void CheckModified(int r)
		{
			// Zero affected rows is taken to mean the row changed or vanished since it was read.
			if (r == 0) throw new DBModifiedError();
		}

		/// <summary>
		/// Umieszcza blokadę na rekordzie. Jeżeli rekord został zmieniony,
		/// rzucany jest wyjątek <c>DBModifiedError</c>.
		/// </summary>
		protected void Zablokuj<T>() where T : ExtendedRecordBase
		{
			IPersistence p = Transaction.Get<IPersistence>();
			// Locks first and reloads after, so the reloaded data cannot change until the lock is
			// released.
			p.Lock<T>((T)this);
			CheckModified(p.Reload<T>((T)this));
		}

		/// <summary>
		/// Zapisuje rekord. Jeżeli rekord ma <c>ID</c> zero, to tworzony jest nowy rekord,
		/// w przeciwnym wypadku uaktualniany jest istniejący rekord.
		/// </summary>
		protected void Zapisz<T>() where T : ExtendedRecordBase
		{
			IPersistence p = Transaction.Get<IPersistence>();
			// ID 0 marks an unsaved record, so the choice between insert and update depends only
			// on ID.
			if (ID == 0) CheckModified(p.Insert<T>((T)this));
			else CheckModified(p.Update<T>((T)this));
		}

		/// <summary>
		/// Kasuje rekord.
		/// </summary>
		protected void Usun<T>() where T : ExtendedRecordBase
		{
			IPersistence p = Transaction.Get<IPersistence>();
			CheckModified(p.Delete<T>((T)this));
		}

		/// <summary>
		/// Przeładowuje rekordu z usunięciem modyfikacji.
		/// </summary>
		protected void Przeladuj<T>(Transaction tr) where T : ExtendedRecordBase
		{
			// Attaches the record to the given transaction, detaching it from any parent record.
			this.Transaction = tr;
			IPersistence p = tr.Get<IPersistence>();
			CheckModified(p.Reload<T>((T)this));
		}



		/// <summary>
		/// Pobiera rekordu o danym <c>ID</c>
		/// </summary>
		public static T Znajdz<T>(IPersistence p, long id) where T : ExtendedRecordBase
		{
			return p.GetById<T>(id);
		}
	}

	/// <summary>
	/// Podstawowa klasa rekordów zawierających rekordy dogrupowane, wspomagająca szablony.
	/// </summary>
	[System.Serializable]
	public abstract class ExtendedRecordBase<T> : ExtendedRecordBase
		where T : ExtendedRecordBase<T>
	{
		/// <summary>
		/// Umieszcza blokadę na rekordzie. Jeżeli rekord został zmieniony,
		/// rzucany jest wyjątek <c>DBModifiedError</c>.
		/// </summary>
		public new void Zablokuj()
		{
			base.Zablokuj<T>();
		}

		/// <summary>
		/// Zapisuje rekord. Jeżeli rekord ma <c>ID</c> zero, to tworzony jest nowy rekord,
		/// w przeciwnym wypadku uaktualniany jest istniejący rekord.
		/// </summary>
		public new void Zapisz()
		{
			base.Zapisz<T>();
		}

		/// <summary>
		/// Kasuje rekord.
		/// </summary>
		public new void Usun()
		{
			base.Usun<T>();
		}

		/// <summary>
		/// Przeładowuje rekordu z pominięciem niezapisanych modyfikacji.
		/// </summary>
		public new void Przeladuj(Transaction tr)
		{
			base.Przeladuj<T>(tr);
		}



		/// <summary>
		/// Pobiera rekordu o danym <c>ID</c>
		/// </summary>
		public static new T Znajdz(Transaction tr, long id)
		{
			// The wrapping transaction is disposed on return, so returned records may still point
			// to it.
			using (Transaction trx = Services.BeginOrWrapTransaction(tr))
			{
				return ExtendedRecordBase.Znajdz<T>(trx.Get<IPersistence>(), id);
			}
		}

		/// <summary>
		/// Wczytuje wszystkie rekordy typu <typeparamref name="T"/>.
		/// </summary>
		public static T[] Wszystkie(Transaction tr)
		{
			using (Transaction trx = Services.BeginOrWrapTransaction(tr))
			{
				return trx.Get<IPersistence>().GetAll<T>();
			}
		}


		/// <summary>
		/// Pobiera wszystkie rekordy, które spełniają zadane wyrażenie.
		/// </summary>
		public static T[] Znajdz(Transaction tr, Expression<Func<T, bool>> where)
		{
			using (Transaction trx = Services.BeginOrWrapTransaction(tr))
			{
				return trx.Get<IPersistence>().GetWhere<T>(where);
			}
		}

		public static T Utworz(Transaction tr) 
		{
			using (Transaction trx = Services.BeginOrWrapTransaction(tr))
			{
				return trx.Get<IPersistence>().New<T>();
			}
		}
	}

	[System.Serializable]
	public abstract class ExtendedRecordBaseNPC<T> : ExtendedRecordBase<T>, INotifyPropertyChanging, INotifyPropertyChanged
		where T : ExtendedRecordBaseNPC<T>
	{
		public event PropertyChangedEventHandler PropertyChanged;
		public event PropertyChangingEventHandler PropertyChanging;

		public override void OnPropertyChanged(string property)
		{
			// Subscribers are notified before the base hook runs.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(property));
			base.OnPropertyChanged(property);
		}

		public override void OnPropertyChanging(string property)
		{
			if (PropertyChanging != null)
				PropertyChanging(this, new PropertyChangingEventArgs(property));
			base.OnPropertyChanging(property);
		}

	}


}
