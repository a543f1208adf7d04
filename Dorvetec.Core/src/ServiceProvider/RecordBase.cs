using System;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.Text;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Klasa bazowa wszystkich klas rekordów w systemie
	/// </summary>
	[Serializable]
	public abstract class RecordBase : IRecord, IRow, ICloneable, IFormattable
	{
		[NonSerialized]
		private Transaction tr;

		[NonSerialized]
		private IRecord parent;

		[NonSerialized]
		private bool isstub;

		/// <summary>
		/// Identyfikator rekordu. Rekordy nowoutworzone mają identyfikator 0.
		/// </summary>
		[Persistent]
		public abstract long ID { get; set; }

		public abstract void Load(IPersistence p, IRow row);

		public abstract int GetColumnIndex(string name);
		public abstract string GetColumnName(int index);
		public abstract Type GetType(int index);
		protected abstract object Get(int index);
		protected abstract void Set(int index, object value);
		protected abstract int GetSize();

		/// <summary>
		/// Transakcja. Jeżeli rekord ma rekord nadrzędny,
		/// zwracana jest transakcja rekordu nadrzędnego.
		/// </summary>
		public Transaction Transaction
		{
			// A child record has no transaction of its own; it always follows its parent's.
			get { return parent == null ? tr : parent.Transaction; }
			// Setting a transaction detaches the record from its parent, otherwise the getter
			// would keep returning the parent's.
			set { tr = value; parent = null; }
		}

		/// <summary>
		/// Rekord nadrzędny.
		/// </summary>
		public IRecord ParentRecord
		{
			get { return parent; }
			set { parent = value; }
		}


		/// <summary>
		/// Zaślepka. Rekord oznaczany jest jako zaślepka, jeżeli zawiera tylko swój identyfikator.
		/// </summary>
		public bool IsStub
		{
			get { return isstub; }
			set { isstub = value; }
		}



		/// <summary>
		/// Zdarzenie zainicjowania rekordu.
		/// </summary>
		public static event RecordEvent Instanced;
		/// <summary>
		/// Zdarzenie utworzenia rekordu.
		/// </summary>
		public static event RecordEvent Created;
		/// <summary>
		/// Zdarzenie wczytania rekordu.
		/// </summary>
		public static event RecordEvent Loaded;
		/// <summary>
		/// Zdarzenie uaktualnienia rekordu.
		/// </summary>
		public static event RecordEvent Updated;
		/// <summary>
		/// Zdarzenie usunięcia rekordu.
		/// </summary>
		public static event RecordEvent Deleted;

		protected RecordBase()
		{
			// Raised from the base constructor, before derived constructors run, so handlers see
			// fields not yet initialised.
			if (Instanced != null)
				Instanced(null, this);
		}

		/// <summary>
		/// Funkcja wywoływana przed utworzeniem rekordu w bazie.
		/// </summary>
		public virtual bool OnCreate(IPersistence p)
		{
			return true;
		}

		/// <summary>
		/// Funkcja wywoływana przed wczytaniem rekordu z bazy danych.
		/// </summary>
		public virtual bool OnLoad(IPersistence p, IRow row)
		{
			return true;
		}

		/// <summary>
		/// Funkcja wywoływana przed zapisem rekordu w bazie.
		/// </summary>
		public virtual bool OnSave(IPersistence p)
		{
			return true;
		}

		/// <summary>
		/// Funkcja wywoływana przed skasowaniem rekordu z bazy.
		/// </summary>
		public virtual bool OnDelete(IPersistence p)
		{
			return true;
		}

		/// <summary>
		/// Funkcja wywoływana po utworzeniu rekordu w bazie.
		/// </summary>
		public virtual void OnCreated(IPersistence p)
		{
			if (Created != null)
				Created(p, this);
		}

		/// <summary>
		/// Funkcja wywoływana po wczytaniu rekordu z bazy.
		/// </summary>
		public virtual void OnLoaded(IPersistence p, IRow row)
		{
			if (Loaded != null)
				Loaded(p, this);
		}

		/// <summary>
		/// Funkcja wywoływana po zapisie rekordu bazie.
		/// </summary>
		public virtual void OnSaved(IPersistence p)
		{
			if (Updated != null)
				Updated(p, this);
		}

		/// <summary>
		/// Funkcja wywoływana po skasowaniu rekordu z bazy.
		/// </summary>
		public virtual void OnDeleted(IPersistence p)
		{
			if (Deleted != null)
				Deleted(p, this);
		}


		/// <summary>
		/// Funkcja wywoływana przed modyfikacją jakichkolwiek właściwości rekordu.
		/// </summary>
		public virtual void OnModifying() { }

		/// <summary>
		/// Funkcja wywoływana przed modyfikacją wartości danej właściwości.
		/// </summary>
		public virtual void OnPropertyChanging(string property) { }


		/// <summary>
		/// Funkcja wywoływana po modyfikacji wartości danej właściwości.
		/// </summary>
		public virtual void OnPropertyChanged(string property) { }

		/// <summary>
		/// Zwraca opis obiektu; w domyślnej implementacji <see cref="ToRecordString"/>.
		/// </summary>
		public override string ToString()
		{
			return ToRecordString();
		}

		/// <summary>
		/// Zwraca opis obiektu w postaci łańcucha
		/// <c>Record { ID=12345 P=Names.FirstName }</c>
		/// </summary>
		public string ToRecordString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Record { ");
			for (int i = 0; i < Size; i++)
			{
				sb.Append(GetColumnName(i));
				sb.Append("=");
				object v = Get(i);
				// Collections, the record itself and records of the same type print as "..." to
				// avoid endless recursion through self or parent links.
				if ((v is ICollection ||
					v == this ||
					(v != null && v.GetType() == GetType())))
					v = "...";
				sb.Append(v);
				sb.Append(" ");
			}
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Sprawdza czy dana kolumna ma wartość pustą (<c>NULL</c>)
		/// </summary>
		public bool IsNull(int index)
		{
			return Get(index) == null;
		}


		/// <summary>
		/// Sprawdza czy dana kolumna ma wartość pustą (<c>NULL</c>)
		/// </summary>
		public bool IsNull(string name)
		{
			RecordBase q = ResolvePathExpression(ref name);
			return q.IsNull(q.GetColumnIndex(name));
		}


		/// <summary>
		/// Ilość kolumn rekordu
		/// </summary>
		public int Size
		{
			get { return GetSize(); }
		}

		/// <summary>
		/// Dowolna kolumna rekordu. Ścieżki kolumn rozdzielane są kropkami, np.
		/// <c>Names.FirstName</c>
		/// </summary>
		public object this[string name]
		{
			get
			{
				// Moves along the path and leaves name as the last segment, e.g. "Names.FirstName"
				// gives the Names record and "FirstName".
				RecordBase q = ResolvePathExpression(ref name);
				return q[q.GetColumnIndex(name)];
			}
			set
			{
				RecordBase q = ResolvePathExpression(ref name);
				q[q.GetColumnIndex(name)] = value;
			}
		}

		/// <summary>
		/// Dowolna kolumna rekordu.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return Get(index);
			}
			set
			{
				// Values are converted to the column's type before storing, so callers may pass
				// e.g. a string for a numeric column.
				object v = ServicesHelper.Cast(GetType(index), value);
				this.Set(index, v);
			}
		}

		private T Cast<T>(object value)
		{
			return (T)ServicesHelper.Cast(typeof(T), value);
		}

		/// <summary>
		/// Analizuje wyrażenie kolumny (np. <c>Names.FirstName</c>) i zwraca rekord,
		/// do którego rozkłada się wyrażenie.
		/// </summary>
		public RecordBase ResolvePathExpression(ref string path)
		{
			RecordBase q = this;

			try
			{
				int x;
				// Index above 0 only: a leading dot or no dot ends the walk and the whole
				// remainder is treated as one column name.
				while ((x = path.IndexOf('.')) > 0)
				{
					string first = path.Substring(0, x);
					string last = path.Substring(x + 1);
					object value = q[q.GetColumnIndex(first)];
					RecordBase newq = value as RecordBase;
					// A null or non-record step stops the walk; the rest of the path is then
					// looked up on the current record and may not match a column.
					if (newq == null)
					{
						break;
					}
					q = newq;
					path = last;
				}
				return q;
			}
			catch (ArgumentOutOfRangeException)
			{
				return q;
			}
		}

	
		public Type GetType(string name)
		{
			RecordBase q = this;

			int x;
			while ((x = name.IndexOf('.')) > 0)
			{
				string first = name.Substring(0, x);
				string last = name.Substring(x + 1);
				int index = q.GetColumnIndex(first);
				object value = q[index];
				// A null link is replaced by a value cast from 0 of the column's type so the type
				// of a deeper column can still be found.
				if (value == null) value = ServicesHelper.Cast(q.GetType(index), 0);

				RecordBase newq = value as RecordBase;
				if (newq == null)
				{
					break;
				}
				q = newq;
				name = last;
			}
			
			return q.GetType(q.GetColumnIndex(name));
		}

		/// <summary>
		/// Odczytuje wartość danej kolumny rekordu rzutowaną do typu <typeparamref name="T"/>.
		/// </summary>
		public T Get<T>(int index)
		{
			return Cast<T>(this[index]);
		}

		/// <summary>
		/// Odczytuje wartość danej kolumny rekordu rzutowaną do typu <typeparamref name="T"/>.
		/// </summary>
		public T Get<T>(string name)
		{
			return Cast<T>(this[name]);
		}

		/// <summary>
		/// Odczytuje wartość danej kolumny rekordu lub zwraca <paramref name="defvalue"/>,
		/// gdy kolumna ma wartość pustą.
		/// </summary>
		public T Get<T>(int index, T defvalue)
		{
			if (IsNull(index)) return defvalue;
			else return Get<T>(index);
		}

		/// <summary>
		/// Odczytuje wartość danej kolumny rekordu lub zwraca <paramref name="defvalue"/>,
		/// gdy kolumna ma wartość pustą.
		/// </summary>
		public T Get<T>(string name, T defvalue)
		{
			if (IsNull(name)) return defvalue;
			else return Get<T>(name);
		}

		/// <summary>
		/// Porównanie obiektów. Porównuje typy i IDki obiektów.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is IRecord)
			{

				Type q = GetType();
				Type b = obj.GetType();

				if (q != b)
				{
					// Types under this namespace prefix are compared by their base type, so such
					// an instance equals a plain record of the same kind with the same ID.
					if (q.FullName.StartsWith("Dorvetec.PersistenceService.Dynamic"))
						q = q.BaseType;
					if (b.FullName.StartsWith("Dorvetec.PersistenceService.Dynamic"))
						b = b.BaseType;
				}
				// Related types in either direction count as one kind; two new records of one
				// kind, both ID 0, are then equal.
				if (q == b || b.IsAssignableFrom(q) || q.IsAssignableFrom(b))
				{
					return ID == (obj as IRecord).ID;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Funkcja pobierająca skrót obiektu.
		/// </summary>
		public override int GetHashCode()
		{
			// Only the ID is hashed, because records of related types with the same ID are
			// equal under the base-type rule above.
			return ID.GetHashCode();
		}

		/// <summary>
		/// Porównanie obiektów. Porównuje typy i IDki obiektów.
		/// </summary>
		public static bool operator ==(RecordBase obj1, object obj2)
		{
			// Two nulls are equal; a null left side is never equal to a non-null right side.
			if (ReferenceEquals(obj1, null)) return ReferenceEquals(obj2, null);
			return obj1.Equals(obj2);
		}

		/// <summary>
		/// Porównanie obiektów. Porównuje typy i IDki obiektów.
		/// </summary>
		public static bool operator !=(RecordBase obj1, object obj2)
		{
			return !(obj1 == obj2);
		}

		public object Clone()
		{
			// Shallow copy: related records and collections are shared with the original.
			return MemberwiseClone();
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			if (string.IsNullOrEmpty(format))
			{
				return ToString();
			}
			else
			{
				// "path,format" applies a .NET format to the column, e.g. "Amount,N2" gives
				// "Amount" formatted as "{0:N2}".
				if (format.Contains(","))
				{
					string path = format.Substring(0, format.IndexOf(','));
					string strformat = format.Substring(format.IndexOf(',') + 1);
					object o = this[path];
					return string.Format("{0:" + strformat + "}", o);
				}
				else
				{
					object o = this[format];
					return o == null ? "" : o.ToString();
				}
			}
		}


		/// <summary>
		/// Opis kolumny na podstawie atrybutu <see cref="DescriptionAttribute"/>.
		/// </summary>
		public string GetColumnDescription(string name)
		{
			RecordBase q = ResolvePathExpression(ref name);
			Type t = q.GetType();
			return GetColumnDescription(t, name);
		}

		/// <summary>
		/// Opis kolumny klasy <typeparamref name="T"/> na podstawie atrybutu
		/// <see cref="DescriptionAttribute"/>.
		/// </summary>
		public static string GetColumnDescription<T>(string name)
		{
			return GetColumnDescription(typeof(T), name);
		}

		private static string GetColumnDescription(Type t, string name)
		{
			// Searches declared properties level by level so a property redeclared in a subclass
			// is found at the most derived level.
			for (; t != null; t = t.BaseType)
			{
				PropertyInfo pi = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (pi != null)
				{
					return GetDescriptionFromProperty(pi);
				}
			}
			return name;
		}


		/// <summary>
		/// Zwraca <c>true</c> gdy dla danej właściwości przewidziano atrybut <c>HideFromUserAttribute</c>.
		/// </summary>
		public bool IsHidden(string name)
		{
			RecordBase q = ResolvePathExpression(ref name);
			for (Type t = q.GetType(); t != null; t = t.BaseType)
			{
				PropertyInfo pi = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (pi != null)
				{
					return System.Attribute.IsDefined(pi, typeof(HideFromUserAttribute));
				}
			}
			return false;
		}


		internal static string GetDescriptionFromProperty(PropertyInfo pi)
		{
			// Inherited attributes count; the first DescriptionAttribute found is used, otherwise
			// the property name.
			Attribute[] atribs = Attribute.GetCustomAttributes(pi, typeof(DescriptionAttribute), true);
			if (atribs.Length > 0)
			{
				DescriptionAttribute da = atribs[0] as DescriptionAttribute;
				return da.Description;
			}
			else return pi.Name;
		}

		protected static T NN<T>(T obj) where T : IRecord
		{
			// A null reference is replaced by an ID-0 record, so callers never get null.
			if (obj == null) return ServicesHelper.MakeID<T>(0);
			else return obj;
		}
	}
}
