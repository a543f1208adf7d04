/*
 * Concrete GUI service using ClassicMainForm as its main window; all behaviour is inherited.
 */
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	public class ClassicGUIService : AbstractGUIService<ClassicMainForm>
	{
	}
}
