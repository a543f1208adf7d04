using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Standard browser event (Insert, Modify, View, Delete, Print, Selected).
	/// </summary>
	public delegate void BrowserActionEvent(BrowserBase browser);

	/// <summary>
	/// Raised after every load or filter change of a browser.
	/// </summary>
	public delegate void RecordsChangedEventHandler<T>(BrowserBase<T> sender) where T : IRecord;

	public delegate void AutoBrowserEventHandler<T>(AutoBrowser<T> browser) where T : RecordBase;

	public delegate IEnumerable<T> GetRecordsDelegate<T>(Transaction tr, IPersistence p, IRecord parent);

	public delegate TField BrowserSumExpression<TRecord, TField>(TField acc, TRecord row);

	public delegate string BrowserFinishExpression<TField>(TField total);

	public delegate TField BrowserFieldSelector<TRecord, TField>(TRecord row);

	public delegate object FieldGetter<T>(T record);

	public delegate void ControlCreatedDelegate(object sender, string property, Control ctl);

	/// <summary>
	/// Returns the edit control of a property, or null for the default one.
	/// </summary>
	public delegate Control CreateControlDelegate(object sender, string property);

	public delegate string CreateLabelDelegate(object sender, string property);

	/// <summary>
	/// Records an action works on: the current one, the selected ones and all shown ones.
	/// </summary>
	public interface IRecordSource<T>
	{
		T CurrentRecord { get; }
		IEnumerable<T> SelectedRecords { get; }
		IEnumerable<T> Records { get; }
		void Reload();
	}

	public interface IBindableUserControl<T>
	{
		T Record { get; set; }
		void OnModelSave();
	}

	/// <summary>
	/// Content control that a main form detaches instead of disposing when it is replaced.
	/// </summary>
	public interface ISuppressDispose
	{
	}
}
