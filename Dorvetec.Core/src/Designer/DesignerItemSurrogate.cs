using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Serializacja wspólnych danych elementu: położenie, rozmiar (mm), czcionka i kolory.
	/// Element to kontrolka, więc przy odczycie tworzony jest nowy obiekt przez konstruktor.
	/// </summary>
	public class DesignerItemSurrogate : ISerializationSurrogate
	{
		public virtual void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			DesignerItem item = (DesignerItem)obj;
			info.AddValue("X", item.X);
			info.AddValue("Y", item.Y);
			info.AddValue("Szerokość", item.Szerokość);
			info.AddValue("Wysokość", item.Wysokość);
			info.AddValue("Font", item.Font);
			info.AddValue("ForeColor", item.ForeColor);
			info.AddValue("BackColor", item.BackColor);
		}

		public virtual object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			DesignerItem item = (DesignerItem)Activator.CreateInstance(obj.GetType());
			item.X = info.GetInt32("X");
			item.Y = info.GetInt32("Y");
			item.Szerokość = info.GetInt32("Szerokość");
			item.Wysokość = info.GetInt32("Wysokość");
			item.Font = (Font)info.GetValue("Font", typeof(Font));
			item.ForeColor = (Color)info.GetValue("ForeColor", typeof(Color));
			item.BackColor = (Color)info.GetValue("BackColor", typeof(Color));
			return item;
		}
	}
}
