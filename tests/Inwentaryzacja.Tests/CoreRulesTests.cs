using System.IO;
using Dorvetec.Configuration;
using Dorvetec.License;
using Dorvetec.ServiceProvider;
using Xunit;

namespace Inwentaryzacja.Tests
{
	public class CoreRulesTests
	{
		class Item { public string Kind; public int Size; public string Name; }

		[Fact]
		public void GroupByKeepsFirstSeenOrderAndThenBySortsTies()
		{
			Item[] items = { new Item { Kind = "b", Size = 2, Name = "b2" }, new Item { Kind = "a", Size = 1, Name = "a1" },
				new Item { Kind = "b", Size = 1, Name = "b1" }, new Item { Kind = "a", Size = 2, Name = "a2" }, new Item { Kind = "c", Size = 1, Name = "c1" } };
			string groups = "";
			foreach (IGrouping<string, Item> g in items.GroupBy(i => i.Kind))
				groups += g.Key + ":" + string.Join("", g.Select(i => i.Name).ToArray()) + " ";
			Assert.Equal("b:b2b1 a:a1a2 c:c1 ", groups);
			Assert.Equal("a1b1c1a2b2", string.Join("", items.OrderBy(i => i.Size).ThenBy(i => i.Kind).Select(i => i.Name).ToArray()));
			Assert.Equal("b1b2a1a2c1", string.Join("", items.OrderByDescending(i => i.Kind == "b").ThenBy(i => i.Name).Select(i => i.Name).ToArray()));
		}

		[Fact]
		public void XMLConfigurationReadsConfigXml()
		{
			PersistenceTests.Config();
			string file = Path.Combine(DorvetecEnv.ReadOnlyDataDir, "config.xml");
			Directory.CreateDirectory(DorvetecEnv.ReadOnlyDataDir);
			File.WriteAllText(file, "<configuration><appSettings><add key=\"DB\" value=\"Host=x\"/><add key=\"ui\" value=\"empty\"/></appSettings></configuration>");
			try
			{
				XMLConfiguration c = new XMLConfiguration();
				Assert.Equal("Host=x", c["db"]);
				Assert.Equal("empty", c.GetString("UI", null));
				Assert.Null(c["title"]);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void CryptoLicValidatesTheNipChecksum()
		{
			PersistenceTests.Config(); // LocalData: the licence file that NIP's setter saves stays in the test's folder
			Directory.CreateDirectory(DorvetecEnv.WritableDataDir);
			CryptoLic lic = new CryptoLic();
			lic.NIP = "123-456-32-18";
			Assert.True(lic.Validate());
			lic.NIP = "123-456-32-19";
			Assert.False(lic.Validate());
		}
	}
}
