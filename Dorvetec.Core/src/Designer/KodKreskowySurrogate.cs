using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Serializacja 1D
	/// </summary>
	public class KodKreskowySurrogate : PoleTekstoweSurrogate
	{
		/// <summary>
		/// Serializacja danych
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			// The text-field data is written first; the keys here must match those read back in
			// SetObjectData.
			base.GetObjectData(obj, info, context);
			var kod = obj as KodKreskowy;
			info.AddValue("RodzajKodu", kod.RodzajKodu);
			info.AddValue("DopasujDPI", kod.DopasujDPI);
		}

		/// <summary>
		/// Deserializacja kodu kreskowego
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <param name="selector"></param>
		/// <returns></returns>
		public override object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			var obj2 = base.SetObjectData(obj, info, context, selector);
			var kod = obj2 as KodKreskowy;
			try
			{
				// Both values share one try, so a missing "RodzajKodu" leaves the DPI flag at
				// false as well.
				kod.RodzajKodu = (RodzajKodu)info.GetValue("RodzajKodu", typeof(RodzajKodu));
				kod.DopasujDPI = info.GetBoolean("DopasujDPI");
			}
			catch (SerializationException)
			{
			}
			return kod;
		}
	}
}
