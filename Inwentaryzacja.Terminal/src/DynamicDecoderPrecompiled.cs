/*
 * Maps the four listed type names to their own decoders and passes every other name to the base
 * DynamicDecoder; Precompiled.Run installs it as the shared decoder instance.
 */
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;
using System;

using Inwentaryzacja.Terminal;

public class DynamicDecoderPrecompiled : DynamicDecoder
{
	
	public override Object TryDecodeStructure(Decoder decoder, string typeName)
	{
		switch (typeName) {
		case "Dorvetec.Terminal.UI.LListItem":
			return LListItemDecoder.Decode(decoder);
		case "Inwentaryzacja.Terminal.Filia":
			return FiliaDecoder.Decode(decoder);
		case "Inwentaryzacja.Terminal.Lokalizacja":
			return LokalizacjaDecoder.Decode(decoder);
		case "Inwentaryzacja.Terminal.SrodekTrwaly":
			return SrodekTrwalyDecoder.Decode(decoder);
		}
		return base.TryDecodeStructure(decoder, typeName);
	}
	
}
