/*
 * Lets the user pick one record from a browser shown as a modal dialog, either through Show or by
 * pressing F2 in a combo prepared with Install. Voc hosts the browser and stores the current row
 * when the browser raises Selected or when the Enter-key action added on load runs; Result returns
 * that row only after an OK close. VocInfo binds a combo to a record getter and optional
 * transaction, fills its list from persistence, opens Voc on F2 and writes the choice back.
 */
#region |  Using Directives  |

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

#endregion

namespace Dorvetec.GUI
{
	// Select action from within browser
	// If transaction is accessible, it is used for selecting.

	public partial class Voc<TRecord, TBrowser>: Form
	where TRecord : class, IRecord
	where TBrowser : BrowserBase<TRecord>
	{

		/// <summary>
		/// Set only by DoSelect; stays null when the dialog closes any other way.
		/// </summary>
		TRecord lastRecord = null;

		public TBrowser Browser
		{
			get { return browser; }
		}

		public TRecord Result
		{
			get { return DialogResult == DialogResult.OK ? lastRecord : null; }
		}

		/// <summary>
		/// Write-only; forwards to the browser built in the constructor, so it can preselect a row
		/// before ShowDialog.
		/// </summary>
		public TRecord InitialRecord
		{
			set { browser.CurrentRecord = value; }
		}

		TBrowser browser;

		public Voc(): this(null)
		{}

		/// <summary>
		/// A null factory falls back to DefaultCreateBrowser. The size is the browser's preferred
		/// size clamped between a minimum and the primary screen: a preferred width of 2000 on a
		/// 1920-pixel screen gives 1920, and a width of 100 gives 320.
		/// </summary>
		public Voc(NoArgFunc<TBrowser> createBrowser)
		{
			Text = DorvetecLocale.Current.Browser_Voc;
			Icon = Services.Get<IBrand>().Icon;

			browser = (createBrowser ?? DefaultCreateBrowser).Invoke();
			browser.Dock = DockStyle.Fill;
			browser.CloseOnEscape = true;
			browser.Selected += DoSelect;

			Width = Math.Max(Math.Min(browser.PreferredSize.Width, Screen.PrimaryScreen.Bounds.Width), 320);
			Height = Math.Max(Math.Min(browser.PreferredSize.Height, Screen.PrimaryScreen.Bounds.Height), 200);

			Controls.Add(browser);
		}

		internal static TBrowser DefaultCreateBrowser()
		{
			return ServicesHelper.Create<TBrowser>();
		}

		/// <summary>
		/// Records offered in the combo when no getter is given: all records of the type.
		/// </summary>
		internal static IEnumerable<TRecord> DefaultGetData(IPersistence p)
		{
			return p.GetAll<TRecord>();
		}

		/// <summary>
		/// Links the Enter-key action back to this form; BrowserSelect.RunImpl dereferences Voc, so
		/// the link must exist before the action runs.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{

			BrowserSelect<TRecord, TBrowser> action = browser.AddAction<BrowserSelect<TRecord, TBrowser>>();
			action.Voc = this;

			base.OnLoad(e);

		}

		/// <summary>
		/// The argument is ignored (BrowserSelect passes null); the record taken is whatever is
		/// current in the hosted browser.
		/// </summary>
		internal void DoSelect(BrowserBase browser)
		{
			lastRecord = Browser.CurrentRecord;
			DialogResult = DialogResult.OK;
			Close();
		}

		public static TRecord Show()
		{
			return Show((string)null);
		}

		public static TRecord Show(string title)
		{
			Voc<TRecord, TBrowser> v = new Voc<TRecord, TBrowser>();
			if (!string.IsNullOrEmpty(title)) v.Text = title;
			if (v.ShowDialog() == DialogResult.OK) return v.lastRecord;
			else return null;

		}

		public static VocInfo Install(ComboBox combo)
		{
			return Install(combo, null, null, null);
		}

		public static VocInfo Install(ComboBox combo, NoArgFunc<TBrowser> createBrowser)
		{
			return Install(combo, null, null, createBrowser);
		}

		public static VocInfo Install(ComboBox combo, Transaction tr)
		{
			return Install(combo, tr, null, null);
		}

		public static VocInfo Install(ComboBox combo, Transaction tr, Func<IPersistence, IEnumerable<TRecord>> getter)
		{
			return Install(combo, tr, getter, null);
		}

		/// <summary>
		/// Only DropDown style gets autocomplete from the list items. Simple style skips the
		/// initial load, so its list stays empty until F2 fills it. SelectedItem is cleared so no
		/// record starts selected.
		/// </summary>
		public static VocInfo Install(ComboBox combo, Transaction tr, Func<IPersistence, IEnumerable<TRecord>> getter, NoArgFunc<TBrowser> createBrowser)
		{
			VocInfo result = new VocInfo(combo, tr, getter, createBrowser);
			if (combo.DropDownStyle == ComboBoxStyle.DropDown)
			{
				combo.AutoCompleteSource = AutoCompleteSource.ListItems;
				combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			}
			if (combo.DropDownStyle != ComboBoxStyle.Simple) result.Reload();
			combo.SelectedItem = null;
			return result;
		}

		public partial class VocInfo : IDisposable
		{

			Func<IPersistence, IEnumerable<TRecord>> getter;
			NoArgFunc<TBrowser> createBrowser;
			Transaction tr;
			ComboBox combo;
			ToolTip tip;
			/// <summary>
			/// bylTip limits the hint to one showing per VocInfo. armed holds whether the last
			/// KeyDown in the combo was F2, so an F2 release without a matching press there does
			/// nothing.
			/// </summary>
			bool bylTip = false;
			bool armed = false;

			/// <summary>
			/// A null getter or factory is replaced by the defaults. Handling the combo's own
			/// Disposed event detaches every handler when the control goes away.
			/// </summary>
			public VocInfo(ComboBox combo, Transaction tr, Func<IPersistence, IEnumerable<TRecord>> getter, NoArgFunc<TBrowser> createBrowser)
			{
				this.tr = tr;
				this.combo = combo;
				this.getter = getter ?? DefaultGetData;
				this.createBrowser = createBrowser ?? DefaultCreateBrowser;
				combo.KeyDown += combo_KeyDown;
				combo.KeyUp += combo_KeyUp;
				combo.Validated += combo_SelectedIndexChanged;
				combo.Enter += combo_Enter;
				combo.Leave += combo_Leave;
				combo.Disposed += combo_Disposed;
			}

			public void Dispose()
			{
				combo.KeyDown -= combo_KeyDown;
				combo.KeyUp -= combo_KeyUp;
				combo.Validated -= combo_SelectedIndexChanged;
				combo.Enter -= combo_Enter;
				combo.Leave -= combo_Leave;
				combo.Disposed -= combo_Disposed;
				combo.DataSource = null;
				if (tip != null)
				{
					tip.Hide(combo);
					tip.Dispose();
				}
			}


			/// <summary>
			/// Read fully into an array while the persistence opened by Reload is still in scope.
			/// </summary>
			internal TRecord[] GetData(IPersistence p)
			{
				IEnumerable<TRecord> a = getter(p);
				return a.ToArray();
			}

			internal void combo_SelectedIndexChanged(object sender, EventArgs e)
			{
				ComboBox c = sender as ComboBox;
				TRecord r = c.SelectedItem as TRecord;
			}

			internal void combo_KeyDown(object sender, KeyEventArgs e)
			{
				armed = e.KeyCode == Keys.F2;
			}

			/// <summary>
			/// A cancelled dialog leaves the combo unchanged. Otherwise a Simple combo is bound to
			/// a one-item list holding the chosen record, and other styles reload the full list
			/// before the record is selected.
			/// </summary>
			internal void combo_KeyUp(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.F2 && armed)
				{
					ComboBox c = sender as ComboBox;
					TRecord r = c.SelectedItem as TRecord;
					Voc<TRecord, TBrowser> voc = new Voc<TRecord, TBrowser>(createBrowser);
					voc.InitialRecord = r;
					TRecord v = voc.ShowDialog() == DialogResult.OK ? voc.Result : null;
					if (v == null) return;
					if (c.DropDownStyle == ComboBoxStyle.Simple)
					{
						c.DataSource = new List<TRecord>() { v };
					}
					else
					{
						Reload();
					}
					c.SelectedItem = v;
				}
			}

			/// <summary>
			/// Does nothing when the "tooltips" setting is off (default on). The tooltip is created
			/// on first entry and shown once, at an x offset equal to the combo's width.
			/// </summary>
			internal void combo_Enter(object sender, EventArgs e)
			{

				if (!Services.Get<IConfiguration>().GetBool("tooltips", true)) return;
				ComboBox c = sender as ComboBox;
				if (tip == null)
				{
					tip = new ToolTip();
					tip.UseFading = true;
				}
				if (!bylTip)
				{
					tip.Active = true;
					tip.Show(DorvetecLocale.Current.Components_Voc_Hint, c, c.Width, 0);
					bylTip = true;
				}
			}

			void combo_Disposed(object sender, EventArgs e)
			{
				Dispose();
			}

			internal void combo_Leave(object sender, EventArgs e)
			{
				ComboBox c = sender as ComboBox;
				if (tip != null) tip.Hide(c);
			}

			/// <summary>
			/// Uses the transaction passed to Install, or none when it was null. The selection is
			/// saved and restored around rebinding DataSource.
			/// </summary>
			public void Reload()
			{
				using (IPersistence p = Services.Get<IPersistence>(tr))
				{
					object sav = combo.SelectedItem;
					combo.DataSource = GetData(p);
					combo.SelectedItem = sav;
				}
			}

		}
	}

	/// <summary>
	/// Enter-key action added by Voc.OnLoad: it has no name, description or icon, is read-only and
	/// single-row, and running it only calls Voc.DoSelect.
	/// </summary>
	class BrowserSelect<TRecord, TBrowser> : BrowserAction<TRecord>
	where TRecord : class, IRecord
	where TBrowser : BrowserBase<TRecord>
	{

		public Voc<TRecord, TBrowser> Voc { get; set; }

		public override string Name
		{ 
			get { return null; } 
		}
		
		public override string Description
		{ 
			get { return null; } 
		}
		
		public override Image Icon
		{
			get { return null; }
		}
		
		public override bool Global
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}
		
		public override bool Multi
		{
			get { return false; }
		}		
		
		protected override bool RunImpl()
		{
			Voc.DoSelect(null);
			return true;
		}
		
		protected override bool IsShortcut(KeyEventArgs e)
		{
			return e.KeyCode == Keys.Return && !e.Control && !e.Alt && !e.Shift;
		}
		
	}

}
