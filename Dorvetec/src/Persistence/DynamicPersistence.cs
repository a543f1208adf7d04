/*
 * Maps abstract record types to concrete types generated at run time by one static RecordBuilder
 * that every instance shares. Concrete types pass through unchanged, abstract ones get a generated
 * type, and PrepareType starts that generation early in the background. An assembly-resolve
 * handler lets the runtime find the generated assembly by name.
 */
using System;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using Dorvetec;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence {
	public class DynamicPersistence: AbstractPersistence {

		internal static RecordBuilder recordBuilder;

		public DynamicPersistence() {
			// The first instance creates the builder from the service's metadata builder; later
			// instances reuse it.
			if(recordBuilder == null)
				recordBuilder = new RecordBuilder(PersistenceService.metaBuilder);
		}

		public override Type GetTypeFor(Type type) {
			Type ctype = type.Expand();
			if(ctype.IsAbstract)
				return recordBuilder.Build(ctype);
			else
				return ctype;
		}

		public override void PreLoad(IConfiguration config) {
			base.PreLoad(config);
			// Each PreLoad call adds another handler to the AppDomain.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
		}

		System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
			// Only names with this prefix are answered with the generated assembly; returning null
			// lets other resolvers or the default lookup handle the rest.
			if(args.Name.StartsWith("Dorvetec.PersistenceService.Dynamic"))
				return recordBuilder.DynamicAssembly;
			return null;
		}

		protected internal override IRecord New(Type t) {
			// The new record is tied to this persistence's current Transaction before it is
			// returned.
			IRecord record = recordBuilder.New(t);
			record.Transaction = Transaction;
			return record;
		}

		protected override void PrepareType(Type t) {
			base.PrepareType(t);
			if(t.IsAbstract)
				recordBuilder.BuildAsync(t);
		}

		static object sync = new object();
	}
}
