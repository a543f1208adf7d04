using System.Runtime.Serialization;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Serializacja grubości ramki prostokąta
	/// </summary>
	public class ProstokątSurrogate : DesignerItemSurrogate
	{
		public override void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(obj, info, context);
			info.AddValue("Grubość", ((Prostokąt)obj).Grubość);
		}

		public override object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			Prostokąt p = (Prostokąt)base.SetObjectData(obj, info, context, selector);
			p.Grubość = info.GetInt32("Grubość");
			return p;
		}
	}
}
