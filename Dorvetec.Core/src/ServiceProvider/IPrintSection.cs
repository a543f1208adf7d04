/*
 * Design band of a page. It has switches for printing without data, shrinking, expanding,
 * splitting and floating. Its events carry nothing, the new section instance, or the row and
 * parent row. MakeInstance creates a section instance.
 */
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface IPrintSection {
		bool PrintWhenNoData { get; set; }
		bool AutoShrink { get; set; }
		bool AutoExpand { get; set; }
		bool AllowSplit { get; set; }
		bool Floating { get; set; }
		event EmptyDelegate SectionInstancing;
		event SingleArgFunc<IPrintSectionInstance> SectionInstanced;
		event SectionBoundEvent SectionBound;
		event SectionBoundEvent SectionBinding;
		IPrintSectionInstance MakeInstance();
	}
}
