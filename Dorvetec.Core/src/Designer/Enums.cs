namespace Dorvetec.Designer
{
	/// <summary>
	/// Rodzaj kodu kreskowego 1D (Code128 jest domyślny)
	/// </summary>
	public enum RodzajKodu
	{
		Code128,
		EAN,
		I2of5
	}

	/// <summary>
	/// Rodzaj kodu 2D
	/// </summary>
	public enum RodzajKodu2D
	{
		DataMatrix,
		QR
	}

	/// <summary>
	/// Wariant kodu 2D: poziom korekcji błędów, wartości równe Gma.QrCodeNet.Encoding.ErrorCorrectionLevel
	/// </summary>
	public enum WariantKodu2D
	{
		L = 0,
		M = 1,
		Q = 2,
		H = 3
	}

	/// <summary>
	/// Źródło zawartości pola: pole danych wiersza albo stały tekst
	/// </summary>
	public enum Źródło
	{
		Pole,
		Tekst
	}
}
