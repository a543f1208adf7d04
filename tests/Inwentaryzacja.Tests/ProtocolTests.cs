using System.IO;
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;
using Inwentaryzacja.Terminal;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// What the RPC server encodes with the terminal's Encoder is what the script's generated decoders read.
	/// </summary>
	public class ProtocolTests
	{
		const byte Structure = 0x22; // DataType.Structure

		public ProtocolTests()
		{
			Precompiled.Run();
		}

		static object RoundTrip(object value)
		{
			MemoryStream ms = new MemoryStream();
			new Encoder(ms).Encode(value);
			ms.Position = 0;
			return new Decoder(ms).Decode();
		}

		[Fact]
		public void SrodekTrwalyWithLocationAndBranchArrivesWhole()
		{
			Filia filia = new Filia { id = 3, text = "Centrala", deleted = true };
			Lokalizacja lok = new Lokalizacja { id = 7, text = "Pokój 12", symbol = "P12", filia = filia };
			SrodekTrwaly st = new SrodekTrwaly { id = 42, text = "Biurko", kod = "ST/001", nazwa = "Biurko dębowe", lokalizacja = lok, filia = filia,
				ilosc = 2, iloscfaktyczna = 1, odczyt3 = 5, wartosc = 1234.56m, stan = STStan.Zinwentaryzowany, wlasne16 = "x", dodatkowyKod4 = "EAN1", dostepny = true };

			SrodekTrwaly r = Assert.IsType<SrodekTrwaly>(RoundTrip(st));

			Assert.Equal(42, r.id);
			Assert.Equal("ST/001", r.Key);
			Assert.Equal("Biurko dębowe", r.nazwa);
			Assert.Equal(2, r.ilosc);
			Assert.Equal(1, r.iloscfaktyczna);
			Assert.Equal(5, r.odczyt3);
			Assert.Equal(1234.56m, r.wartosc);
			Assert.Equal(STStan.Zinwentaryzowany, r.stan);
			Assert.Equal("x", r.wlasne16);
			Assert.Equal("EAN1", r.dodatkowyKod4);
			Assert.True(r.dostepny);
			Assert.Equal("P12", r.lokalizacja.Key);
			Assert.Equal("Pokój 12", r.lokalizacja.text);
			Assert.Equal("Centrala", r.lokalizacja.filia.Key);
			Assert.Equal(3, r.filia.id);
			Assert.True(r.filia.deleted);
		}

		[Fact]
		public void MissingNamesKeepDefaultsAndUnknownNamesAreSkipped()
		{
			MemoryStream ms = new MemoryStream();
			Encoder e = new Encoder(ms);
			ms.WriteByte(Structure);
			e.EncodeValue("Inwentaryzacja.Terminal.SrodekTrwaly, script");
			e.EncodeValue((object)3);
			e.EncodeValue("kod"); e.Encode("K1");
			e.EncodeValue("nowePoleSerwera"); e.Encode(new int[] { 1, 2 });
			e.EncodeValue("ilosc"); e.Encode(4);
			ms.Position = 0;

			SrodekTrwaly r = Assert.IsType<SrodekTrwaly>(new Decoder(ms).Decode());

			Assert.Equal("K1", r.kod);
			Assert.Equal(4, r.ilosc);
			Assert.Null(r.nazwa);
			Assert.Null(r.lokalizacja);
			Assert.Equal(STStan.Aktywny, r.stan);
			Assert.Equal(ms.Length, ms.Position);
		}
	}
}
