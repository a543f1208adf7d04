/*
 * Writes the PoleTekstowe settings into serialization data under fixed keys after the
 * DesignerItemSurrogate entries, and reads them back through the property setters. The key strings
 * must match on both sides, and rotation uses the key Obrot. Reads of rotation, stretch and wrap
 * tolerate missing entries, so data without them still loads.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Blank surrogate
	/// </summary>
	public class PoleTekstoweSurrogate : DesignerItemSurrogate
	{
		/// <summary>
		/// Serializacja danych
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(obj, info, context);
			var pole = obj as PoleTekstowe;
			info.AddValue("Wyrównanie", pole.Wyrównanie);
			info.AddValue("Źródło", pole.Źródło);
			info.AddValue("Tekst", pole.Tekst);
			info.AddValue("Czcionka", pole.Czcionka);
			info.AddValue("Pole", pole.Pole);
			info.AddValue("Obrot", pole.Obrót);
			info.AddValue("Rozciągnij", pole.Rozciągnij);
			info.AddValue("Zawijaj", pole.Zawijaj);
		}

		/// <summary>
		/// De-serializacja
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <param name="selector"></param>
		/// <returns></returns>
		public override object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			var obj2 = base.SetObjectData(obj, info, context, selector);
			var pole = obj2 as PoleTekstowe;
			// These five keys have no fallback, so a missing entry throws and stops
			// deserialization.
			pole.Wyrównanie = (ContentAlignment)info.GetValue("Wyrównanie", typeof(ContentAlignment));
			pole.Źródło = (Źródło)info.GetValue("Źródło", typeof(Źródło));
			pole.Tekst = info.GetString("Tekst");
			// The Czcionka setter builds a new Font from family, size and style, so only those
			// three survive.
			pole.Czcionka = (Font)info.GetValue("Czcionka", typeof(Font));
			pole.Pole = info.GetString("Pole");
			// since v.1.1.0 rotation, stretch and wrap support
			try
			{
				//nowe
				pole.Obrót = (int)info.GetValue("Obrot", typeof(int));
			}
			catch (SerializationException)
			{
			}
			// since v.1.2.0
			try
			{
				// Both values are read in one try block, so a missing Rozciągnij also skips
				// Zawijaj, while a missing Zawijaj keeps the Rozciągnij already set.
				pole.Rozciągnij = (bool)info.GetValue("Rozciągnij", typeof(bool));
				pole.Zawijaj = (bool)info.GetValue("Zawijaj", typeof(bool));
			}
			catch (SerializationException)
			{
			}
			return pole;
		}
	}
}
