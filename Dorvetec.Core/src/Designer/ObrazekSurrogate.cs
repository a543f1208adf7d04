using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Serializacja logo, obrazków jpeg, png itd
	/// </summary>
	public class ObrazekSurrogate : DesignerItemSurrogate
	{
		/// <summary>
		/// Serializacja obrazka
		/// </summary>
		/// <param name="obj">Obrazek</param>
		/// <param name="info">Informacje</param>
		/// <param name="context">Kontekst</param>
		public override void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(obj, info, context);
			var img = obj as Obrazek;
			info.AddValue("DołączZawartość", img.DołączZawartość);
			info.AddValue("Ścieżka", img.Ścieżka);
			// A null is written when content is not included, so the key is always present for
			// GetValue on load.
			if (img.DołączZawartość)
				info.AddValue("Zawartość", img.Zawartość);
			else
				info.AddValue("Zawartość", null);
		}

		/// <summary>
		/// Deserializacja obrazka
		/// </summary>
		/// <param name="obj">Obrazek</param>
		/// <param name="info">Informacje</param>
		/// <param name="context">Kontekst</param>
		/// <param name="selector">Wybór</param>
		/// <returns>Obrazek</returns>
		public override object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			var obj2 = base.SetObjectData(obj, info, context, selector);
			var img = obj2 as Obrazek;
			// Order matters. The flag goes first, and false clears the bytes. Setting the path
			// then reloads the file if it exists. The stored bytes assigned last replace that,
			// including a stored null.
			img.DołączZawartość = info.GetBoolean("DołączZawartość");
			img.Ścieżka = info.GetString("Ścieżka");
			img.Zawartość = (byte[])info.GetValue("Zawartość", typeof(byte[]));
			return img;
		}
	}
}
