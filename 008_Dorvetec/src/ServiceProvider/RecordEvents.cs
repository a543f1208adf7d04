#region Using

using System.Collections.Generic;
using System.Linq.Expressions;

#endregion

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Handler receiving the persistence and the record involved.
	/// </summary>
	public delegate void RecordEvent(IPersistence p, RecordBase record);
	public delegate void SectionBoundEvent(IRow row, IRow parent);
}
namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Lookup strategies listed for this framework.
	/// </summary>
	public enum LookupMethod { Eager, Lazy, None, IDOnly, Cached, CachedLazy }
}
namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Handlers add the instances they move to layoutQueue so their neighbours are laid out again.
	/// </summary>
	public delegate void LayoutChangedEvent(IPrintElementInstance sender, List<IPrintElementInstance> layoutQueue);
	public delegate void PrintDoneEvent(IPrintTextField pattern, IPrintTextFieldInstance instance);
}
namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Program kinds for ILicense.Program and ILicense.DecodedProgram.
	/// </summary>
	public enum ProgramKind { Dorvetec, Inwentaryzacja, EtykietyTowarowe, WMS, Amortyzacja, Faktura, CRM, Greensoft, Archiwum, Subiekt, Dokumenty, MiniInwentaryzacja, AutoInwenT, Rozszerzenie }
}
