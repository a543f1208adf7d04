using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Serializacja DataMatrixa
	/// </summary>
	public class Kod2DSurrogate : PoleTekstoweSurrogate
	{
		/// <summary>
		/// Serializacja danych
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			// The text-field data is written first so the base SetObjectData finds its keys.
			base.GetObjectData(obj, info, context);
			var kod = obj as Kod2D;
			info.AddValue("RodzajKodu", kod.RodzajKodu);
			info.AddValue("WariantKodu", kod.WariantKodu);
		}

		/// <summary>
		/// Deserializacja danych
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <param name="selector"></param>
		/// <returns></returns>
		public override object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			var obj2 = base.SetObjectData(obj, info, context, selector);
			var kod = obj2 as Kod2D;
			// since v.1.1.1
			try
			{
				// Both values share one try, so a stream without "RodzajKodu" leaves type and
				// variant at their enum zero values.
				kod.RodzajKodu = (RodzajKodu2D)info.GetValue("RodzajKodu", typeof(RodzajKodu2D));
				kod.WariantKodu = (WariantKodu2D)info.GetValue("WariantKodu", typeof(WariantKodu2D));
			}
			catch (SerializationException)
			{
			}
			return kod;
		}
	}
}
