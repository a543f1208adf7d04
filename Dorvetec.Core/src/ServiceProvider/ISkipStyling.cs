namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// The GUI service does not restyle a control that carries this marker, nor its children.
	/// </summary>
	public interface ISkipStyling {
	}
}
