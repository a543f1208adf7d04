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
	/// Lookup strategies listed for this framework. Full (the default) is a plain column; RecordBuilder's
	/// codes, the write-side names of PersistenceService and the application's names alias these values.
	/// </summary>
	public enum LookupMethod { Eager, Lazy, None, IDOnly, Cached, CachedLazy, Full, IDOnlyLazy, LazyFill,
		EXTERNAL_FIELD = Full, INTERNAL_OBJ = Eager, EXTERNAL_OBJ = Lazy, EXTERNAL_REQ = IDOnly, CACHED_OBJ = Cached, CACHED_REQ = CachedLazy,
		ImportantReferences = Eager, References = Lazy, References0 = IDOnly, Owns = Cached, Possess = CachedLazy,
		Default = Full, Fetch = Eager, Strong = Eager, AsReference = Lazy, CaptionID = Lazy, Dialog = Lazy, List = Lazy, AutoComplete = Lazy, Zoom = Lazy,
		ZoomID = IDOnly, Existance = IDOnly }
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
	/// Program kinds for ILicense.Program and ILicense.DecodedProgram. None is the framework brand's
	/// Dorvetec (no program chosen yet).
	/// </summary>
	public enum ProgramKind { Dorvetec, Inwentaryzacja, EtykietyTowarowe, WMS, Amortyzacja, Faktura, CRM, Greensoft, Archiwum, Subiekt, Dokumenty, MiniInwentaryzacja, AutoInwenT, Rozszerzenie, Majatek,
		None = Dorvetec }
}
