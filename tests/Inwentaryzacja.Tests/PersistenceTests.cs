using System;
using Dorvetec.Configuration;
using Dorvetec.DB;
using Dorvetec.Persistence;
using Dorvetec.ServiceProvider;
using Npgsql;
using Xunit;

// Services is one registry per process: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Inwentaryzacja.Tests
{
	[Table("T5Grupa", "T5G")]
	public abstract class T5Grupa : RecordBase
	{
		[Persistent, Length(40)]
		public abstract string Nazwa { get; set; }
	}

	[Table("T5Rzecz", "T5R")]
	public abstract class T5Rzecz : RecordBase
	{
		[Persistent, Length(40)]
		public abstract string Nazwa { get; set; }

		[Persistent]
		public abstract int Ilosc { get; set; }

		[Persistent, Lookup(LookupMethod.Strong)]
		public abstract T5Grupa Grupa { get; set; }
	}

	[Table("T5Czesc", "T5C")]
	public abstract class T5Czesc : RecordBase
	{
		[Persistent, Lookup(LookupMethod.AsReference), FK.Cascade]
		public abstract T5Rzecz Rzecz { get; set; }
	}

	/// <summary>
	/// Records through DynamicPersistence and PGSQLDB on the PostgreSQL that CI starts (127.0.0.1:54329),
	/// services as the program's own start (ProgramStart) registers them.
	/// </summary>
	public class PersistenceTests
	{
		static bool ready;

		public PersistenceTests()
		{
			if (ready)
				return;
			ProgramStart.Start();
			Run(p => { p.Register<T5Grupa>(); p.Register<T5Rzecz>(); p.Register<T5Czesc>(); p.CreateStructure(); });
			ready = true;
		}

		internal static IConfiguration Config()
		{
			ProgramStart.Start();
			return Services.Get<IConfiguration>();
		}

		static void Run(Action<IPersistence> body) => ProgramStart.Run(body);

		static T Read<T>(Func<IPersistence, T> body) => ProgramStart.Read(body);

		static void Add(IPersistence p, string nazwa, int ilosc, T5Grupa g)
		{
			T5Rzecz r = p.New<T5Rzecz>();
			r.Nazwa = nazwa;
			r.Ilosc = ilosc;
			r.Grupa = g;
			p.Insert(r);
		}

		static string Names(T5Rzecz[] rs, bool sort = true)
		{
			string[] names = Array.ConvertAll(rs, r => r.Nazwa);
			if (sort)
				Array.Sort(names, string.CompareOrdinal);
			return string.Join(",", names);
		}

		/// <summary>Fresh rows: two groups, five things (Regał before Biurko, so ThenBy has a tie to order).</summary>
		static void Seed()
		{
			Run(p =>
			{
				p.Delete<T5Rzecz>();
				p.Delete<T5Grupa>();
				T5Grupa biuro = p.New<T5Grupa>(); biuro.Nazwa = "Biuro"; p.Insert(biuro);
				T5Grupa hala = p.New<T5Grupa>(); hala.Nazwa = "Hala"; p.Insert(hala);
				Add(p, "Krzesło", 8, biuro);
				Add(p, "Regał", 3, hala);
				Add(p, "Biurko", 3, biuro);
				Add(p, "Wózek", 1, hala);
				Add(p, "Tablica", 5, null);
			});
		}

		[Fact]
		public void CreateStructureAgainChangesNothing()
		{
			const string schema = "SELECT (SELECT string_agg(table_name || '.' || column_name || ':' || data_type, ',' ORDER BY table_name, column_name) FROM information_schema.columns WHERE table_schema = 'public')"
				+ " || (SELECT count(*) FROM pg_indexes WHERE schemaname = 'public') || '/' || (SELECT count(*) FROM information_schema.table_constraints WHERE table_schema = 'public')";
			Seed();
			string before = Read(p => (string)p.DB.ExecuteQueryFirst(schema)[0]);
			PersistenceService.createdTypes.Clear(); // as at the next start of the program
			Run(p => p.CreateStructure());
			Assert.Equal(before, Read(p => (string)p.DB.ExecuteQueryFirst(schema)[0]));
			Assert.Contains("t5rzecz.t5r_grupa", before.ToLowerInvariant());
			Assert.Equal(5, Read(p => p.GetAll<T5Rzecz>()).Length);
		}

		[Fact]
		public void LambdaWhereBecomesSql()
		{
			Seed();
			int min = 3;
			Assert.Equal("Krzesło,Tablica", Names(Read(p => p.GetWhere<T5Rzecz>(r => r.Ilosc > min))));
			Assert.Equal("Biurko,Wózek", Names(Read(p => p.GetWhere<T5Rzecz>(r => r.Ilosc == 3 && r.Nazwa.StartsWith("B") || r.Ilosc < 2))));
			Assert.Equal("Regał", Names(Read(p => p.GetWhere<T5Rzecz>(r => r.Nazwa.Contains("ał")))));
			Assert.Equal("Regał,Wózek", Names(Read(p => p.GetWhere<T5Rzecz>(r => r.Grupa.Nazwa == "Hala"))));
			Assert.Equal("Regał", Names(Read(p => p.GetWhere<T5Rzecz>("[T5R_Ilosc] = @P0 AND T5R_Nazwa <> @P1", 3, "Biurko"))));
		}

		[Fact]
		public void UpdateDeleteAndSortedQuery()
		{
			Seed();
			Run(p =>
			{
				T5Rzecz w = p.GetFirstBy<T5Rzecz>("T5R_Nazwa", "Wózek");
				w.Ilosc = 5;
				p.Update(w);
				p.Delete(p.GetFirstBy<T5Rzecz>("T5R_Nazwa", "Tablica"));
			});
			T5Rzecz[] sorted = Read(p => p.Query<T5Rzecz>().OrderBy(r => r.Ilosc).ThenBy(r => r.Nazwa).Select().Execute().ToArray());
			Assert.Equal("Biurko,Regał,Wózek,Krzesło", Names(sorted, false));
		}

		[Fact]
		public void LookupLoadsItsRecordAndFKCascades()
		{
			Seed();
			Run(p =>
			{
				T5Czesc c = p.New<T5Czesc>();
				c.Rzecz = p.GetFirstBy<T5Rzecz>("T5R_Nazwa", "Regał");
				p.Insert(c);
			});
			Assert.Equal("Regał/Hala", Read(p => { T5Rzecz r = p.GetAll<T5Czesc>()[0].Rzecz; return r.Nazwa + "/" + r.Grupa.Nazwa; }));
			Run(p => p.Delete(p.GetFirstBy<T5Rzecz>("T5R_Nazwa", "Regał")));
			Assert.Empty(Read(p => p.GetAll<T5Czesc>()));
		}

		[Fact]
		public void LockedRowGivesDBLockError()
		{
			Seed();
			using (Transaction a = Services.BeginTransaction())
			using (Transaction b = Services.BeginTransaction())
			{
				IPersistence pa = a.Get<IPersistence>(), pb = b.Get<IPersistence>();
				pa.Lock(pa.GetFirstBy<T5Rzecz>("T5R_Nazwa", "Biurko"));
				T5Rzecz mine = pb.GetFirstBy<T5Rzecz>("T5R_Nazwa", "Biurko");
				Assert.Throws<DBLockError>(() => pb.Lock(mine));
				pb.DB.InstantLocks = true;
				mine.Ilosc = 9;
				Assert.Throws<DBLockError>(() => pb.Update(mine));
			}
		}

		[Fact]
		public void NumeratorCountsOnAcrossTransactions()
		{
			string key = "t5-" + Guid.NewGuid().ToString("N");
			Func<string> next = () => { using (Transaction t = Services.BeginTransaction()) { string n = t.Get<INumerator>().GetSequence(key, "N{0:000}").GetNextNumber(); t.Commit(); return n; } };
			Assert.Equal("N001", next());
			Assert.Equal("N002", next());
			Assert.Equal("N003", next());
		}
	}
}
