using System.Windows.Forms;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Serializacja grubosci linii
	/// </summary>
	public class LiniaSurrogate : DesignerItemSurrogate
	{
		/// <summary>
		/// Kopiowanie danych
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			// The key written here must match the one read in SetObjectData.
			base.GetObjectData(obj, info, context);
			var linia = obj as Linia;
			info.AddValue("Grubość", linia.Grubość);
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
			var linia = obj2 as Linia;
			// The thickness is read without a try, so a stream lacking "Grubość" throws
			// SerializationException.
			linia.Grubość = info.GetInt32("Grubość");
			return linia;
		}
	}
}
