/*
 * Copies the rows of a DataTable into persistence records. Begin stores the transaction and its
 * persistence, then compiles a per-row writer from mapping, which maps each record field to a
 * source column name. Each Write call finds or creates a record, runs the writer and saves the
 * record. Failures are counted and kept as text until GetAndClearErrors is called. mapping and
 * submapping must be set before Begin, and Begin must run before Write.
 */
#pragma warning disable 1591

#region Usings

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using Dorvetec.ServiceProvider;

#endregion

namespace Dorvetec.GUI.Importer {
	public abstract class RecordWriter {
		const int MAX_ERRORS = 20;
		protected IPersistence p;
		protected Transaction tr;
		protected StringBuilder errors;
		int cnt;

		public RecordWriter() {
			errors = new StringBuilder();
		}

		public string GetAndClearErrors() {
			string result;
			try {
				// For example, 25 failed rows give 19 per-row messages (see Write) plus this
				// summary with the total of 25.
				if (cnt > MAX_ERRORS) {
					errors.AppendFormat(DorvetecLocale.Current.Browser_Import_Writer_Errors, cnt);
				}
				result = errors.ToString();
			}
			finally {
				// Runs even if formatting throws, so the next import always starts with no errors.
				cnt = 0;
				errors = new StringBuilder();
			}
			return result;
		}

		protected internal virtual void Begin(Transaction tr) {
			this.tr = tr;
			this.p = tr.Get<IPersistence>();
			// The record is created only as a pattern: its runtime type and columns shape the
			// generated writer.
			BuildWriter((RecordBase)CreateRecord(p));
		}

		private delegate void WriterDelegate(System.Data.DataRow row, IRecord record, RecordWriter rw);

		/// <summary>
		/// Emits IL equivalent to: cast the record to the pattern type, then, for each mapped
		/// field, note the field name in lastField and read row[column]. DBNull becomes null. A
		/// submapped value is replaced by the subrecord that FindOrCreateSubrecord returns. The
		/// value is then converted with ServicesHelper.Cast and stored through the public setter,
		/// or through the non-public Set by column index.
		/// </summary>
		private void BuildWriter(RecordBase pattern) {
			// The final true lets the generated code call non-public members such as Set and
			// FindOrCreateSubrecord, and write the private lastField.
			DynamicMethod method = new DynamicMethod("Writer", null, new Type[] {typeof(System.Data.DataRow), typeof(IRecord), typeof(RecordWriter)}, true);
			ILGenerator il = method.GetILGenerator();
			LocalBuilder tmp = il.DeclareLocal(typeof(object));
			LocalBuilder tmp2 = il.DeclareLocal(pattern.GetType());
			MethodInfo dataRow_get = typeof(System.Data.DataRow).GetMethod("get_Item", new[] {typeof(string)});
			MethodInfo findSubrecord = this.GetType().GetMethod("FindOrCreateSubrecord", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
			MethodInfo cast = typeof(ServicesHelper).GetMethod("Cast");
			MethodInfo getTypeFromHandle = typeof(Type).GetMethod("GetTypeFromHandle");
			MethodInfo setPrivate = typeof(RecordBase).GetMethod("Set", BindingFlags.NonPublic | BindingFlags.Instance);
			FieldInfo lastField = typeof(RecordWriter).GetField("lastField", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
			il.Emit(OpCodes.Ldarg_1);
			il.Emit(OpCodes.Castclass, pattern.GetType());
			il.Emit(OpCodes.Stloc_1);
			foreach (string field in mapping.Keys) {
				string from = mapping[field];
				if (string.IsNullOrEmpty(from)) continue;
				MethodInfo prop = pattern.GetType().GetMethod("set_" + field);
				int ordinal = -1;
				// With no public setter, the field must be a known column. GetColumnIndex throwing
				// ArgumentOutOfRangeException skips the field silently.
				if (prop == null) {
					try {
						ordinal = pattern.GetColumnIndex(field);
					}
					catch (ArgumentOutOfRangeException) {
						continue;
					}
				}
				int colOrdinal = pattern.GetColumnIndex(field);
				Type targetType = pattern.GetType(colOrdinal);

				// Argument 2 is this writer. Storing the field name first lets Write report which
				// field was being set when an exception escaped.
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Ldstr, field);
				il.Emit(OpCodes.Stfld, lastField);

				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldstr, from);
				il.EmitCall(OpCodes.Callvirt, dataRow_get, null);
				il.Emit(OpCodes.Stloc_0);
				Label skip = il.DefineLabel();
				il.Emit(OpCodes.Ldloc_0);
				il.Emit(OpCodes.Isinst, typeof(DBNull));
				il.Emit(OpCodes.Brfalse, skip);
				il.Emit(OpCodes.Ldnull);
				il.Emit(OpCodes.Stloc_0);
				il.MarkLabel(skip);
				// submapping[field] names the subrecord field to match on. Example: value "Red"
				// with submapping "Name" finds or inserts a targetType record whose Name is "Red",
				// and assigns that record.
				if (submapping.ContainsKey(field)) {
					MethodInfo fs = findSubrecord.MakeGenericMethod(targetType);
					il.Emit(OpCodes.Ldarg_2);
					il.Emit(OpCodes.Ldstr, submapping[field]);
					il.Emit(OpCodes.Ldloc_0);
					il.EmitCall(OpCodes.Callvirt, fs, null);
					il.Emit(OpCodes.Stloc_0);
				}

				if (prop == null) {
					il.Emit(OpCodes.Ldloc_1);
					il.Emit(OpCodes.Ldc_I4, ordinal);
					il.Emit(OpCodes.Ldtoken, targetType);
					il.EmitCall(OpCodes.Call, getTypeFromHandle, null);
					il.Emit(OpCodes.Ldloc_0);
					il.EmitCall(OpCodes.Call, cast, null);
					il.EmitCall(OpCodes.Callvirt, setPrivate, null);
				}
				else {
					il.Emit(OpCodes.Ldloc_1);
					il.Emit(OpCodes.Ldtoken, targetType);
					il.EmitCall(OpCodes.Call, getTypeFromHandle, null);
					il.Emit(OpCodes.Ldloc_0);
					il.EmitCall(OpCodes.Call, cast, null);
					// Cast returns object, so value types are unboxed and reference types are cast
					// before calling the typed setter.
					if (targetType.IsValueType) il.Emit(OpCodes.Unbox_Any, targetType);
					else il.Emit(OpCodes.Castclass, targetType);
					il.EmitCall(OpCodes.Callvirt, prop, null);
				}
			}
			il.Emit(OpCodes.Ret);
			writer = (WriterDelegate)method.CreateDelegate(typeof(WriterDelegate));
		}

		WriterDelegate writer;
		protected internal string key;
		protected internal Dictionary<string, string> mapping;
		protected internal Dictionary<string, string> submapping;

		/// <summary>
		/// The base version always makes a new record, so WriteRecord inserts it.
		/// </summary>
		protected virtual RecordBase FindOrCreateRecord(IPersistence p, System.Data.DataRow row) {
			return (RecordBase)CreateRecord(p);
		}

		volatile string lastField;

		public virtual void Write(System.Data.DataRow row) {
			RecordBase rec = FindOrCreateRecord(p, row);
			try {
				writer(row, rec, this);
				WriteRecord(p, rec);
			}
			catch (Exception ex) {
				cnt++;
				// Only failures 1 through 19 are recorded as text. A failed row is not saved, and
				// the import continues with the next row.
				if (cnt < MAX_ERRORS) errors.AppendLine(DorvetecLocale.Current.Browser_Import_Writer_WriteError.F(lastField, ex.Message));
			}
		}

		protected abstract IRecord CreateRecord(IPersistence p);
		protected abstract void WriteRecord(IPersistence p, IRecord record);

		/// <summary>
		/// The subrecord is inserted at once, so later rows with the same value find it instead of
		/// duplicating it.
		/// </summary>
		protected virtual T CreateSubrecord<T>(string field, object value) where T : IRecord {
			T sub = p.New<T>();
			sub[field] = value;
			p.Insert(sub);
			return sub;
		}

		protected virtual IRecord FindOrCreateSubrecord<T>(string field, object value) where T : IRecord {
			T record = p.GetFirstBy<T>(field, value);
			if (record == null)
				record = CreateSubrecord<T>(field, value);
			return record;
		}

		internal IRecord CreatePattern() {
			using (IPersistence p = Services.Get<IPersistence>()) {
				return CreateRecord(p);
			}
		}

		protected internal virtual void End() {
		}

		public virtual IEnumerable<string> GetCustomImporterFields() {
			return null;
		}
	}


	public class RecordWriter<T> : RecordWriter where T : IRecord {
		protected internal override void Begin(Transaction tr) {
			base.Begin(tr);
		}
		/// <summary>
		/// Updates instead of inserting when key names a mapped field and a record already has that
		/// value. Example: key "Code" mapped to column "Kod" looks up GetFirstBy&lt;T&gt;("Code",
		/// row["Kod"]).
		/// </summary>
		protected override RecordBase FindOrCreateRecord(IPersistence p, System.Data.DataRow row) {
			if (string.IsNullOrEmpty(key)) return base.FindOrCreateRecord(p, row);
			string mem;
			if (!mapping.TryGetValue(key, out mem)) return base.FindOrCreateRecord(p, row);
			object value = row[mem];
			T item = p.GetFirstBy<T>(key, value);
			if (item != null) return (RecordBase)(object)item;
			else return base.FindOrCreateRecord(p, row);
		}
		protected override IRecord CreateRecord(IPersistence p) {
			return (IRecord)p.New<T>();
		}
		protected override void WriteRecord(IPersistence p, IRecord record) {
			// ID 0 marks a record not yet stored, so it is inserted. Any other ID is updated.
			if (record.ID == 0) p.Insert((T)record);
			else p.Update((T)record);
		}

		protected internal override void End() {
			base.End();
		}
	}
}
