/*
 * BrowserReports is the reports menu of a record browser. RegisterActions adds run, edit and new
 * actions, a separator, and one LoadReportAction for each saved ReportParams of the record type.
 * The actions share the current report through Browser.reportParams. They refresh the menu by
 * calling AddAction and Rebuild on their ParentAction, which must be set before they run.
 */
using System;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;
using Dorvetec.Core;

namespace Dorvetec.Reports
{
  public class BrowserReports<TRecord>: BrowserActionGroup<TRecord>
    where TRecord: IRecord
  {
    #region BrowserElement Members

    public override string Name
    {
      get
      {
        return DorvetecLocale.Current.Browser_Reports;
      }
    }
    public override string Description
    {
      get
      {
        return DorvetecLocale.Current.Browser_Reports_Hint;
      }
    }
    public override System.Drawing.Image Icon
    {
      get
      {
        return Dorvetec.Core.Resources.Icons.table;
      }
    }
    protected override void RegisterActions()
    {
      // The edit and new actions get ParentAction because their RunImpl changes and rebuilds this
      // group.
      AddAction<RunReportAction<TRecord>>();
      AddAction<EditReportAction<TRecord>>().ParentAction = this;
      AddAction<NewReportAction<TRecord>>().ParentAction = this;
      AddSeparator();
      // One load entry per saved report, in the order LoadFor returns them.
      ReportParams[] paramsList = ReportParams.LoadFor<TRecord>();
      foreach (ReportParams paramsRec in paramsList)
      {
        LoadReportAction<TRecord> loadReport = new LoadReportAction<TRecord>();
        loadReport.ReportParams = paramsRec;
        loadReport.ParentAction = this;
        AddAction(loadReport);
      }
    }
    protected override bool IsShortcut(KeyEventArgs e)
    {
      // Only Ctrl+R exactly; adding Shift or Alt does not match.
      return e.KeyCode == Keys.R && e.Control && !e.Shift && !e.Alt;
    }
    #endregion
  }

	internal class NewReportAction<TRecord>: BrowserAction<TRecord>
		where TRecord: IRecord
	{
		BrowserReports<TRecord> parentAction;
    public BrowserReports<TRecord> ParentAction { get => parentAction; set => parentAction = value; }
    public override string Name
		{
			get { return "Nowy raport"; }
		}
		public override string Description
		{
			get { return "Zakłada nowy raport na podstawie bieżącego spisu."; }
		}
		public override System.Drawing.Image Icon
		{
			get { return Dorvetec.Core.Resources.Icons.insert; }
		}
		public override Boolean Global
		{
			get
			{
				return true;
			}
		}
		public override Boolean ReadOnly
		{
			get
			{
				return true;
			}
		}
		public override Boolean Multi
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Creates parameters from the browser's current state and shows the form. On OK it saves
		/// them, makes them current, appends a load entry and rebuilds the menu. On any other
		/// result the unsaved parameters are dropped. The method returns true either way.
		/// </summary>
		protected override Boolean RunImpl()
		{
			ReportForm form = new ReportForm();
			ReportParams rep = ReportParams.CreateFor<TRecord>(Browser);
			form.Init(rep);
			if (form.ShowDialog() == DialogResult.OK)
			{
				rep.Save();
        Browser.reportParams = rep;
				LoadReportAction<TRecord> newAct = new LoadReportAction<TRecord>();
				newAct.ReportParams = rep;
				newAct.ParentAction = ParentAction;
				newAct.Browser = Browser;
				ParentAction.AddAction(newAct);
				ParentAction.Rebuild();
			}
			return true;
		}
	}

	internal class EditReportAction<TRecord>: BrowserAction<TRecord>
		where TRecord: IRecord
	{
		BrowserReports<TRecord> parentAction;
		public override string Name
		{
			get { return "Parametry raportu"; }
		}
		public override string Description
		{
			get { return "Wyświetla okno edycji parametrów aktualnie załadowanego raportu."; }
		}
		public override System.Drawing.Image Icon
		{
			get { return Dorvetec.Core.Resources.Icons.modify; }
		}
		public override Boolean Global
		{
			get
			{
				return true;
			}
		}
		public override Boolean ReadOnly
		{
			get
			{
				return true;
			}
		}
		public override Boolean Multi
		{
			get
			{
				return false;
			}
		}
		public BrowserReports<TRecord> ParentAction { get => parentAction; set => parentAction = value; }

    protected override Boolean RunImpl()
		{
			ReportForm form = new ReportForm();
			// With no current report, a new one is created from the browser, so the form always
			// has something to edit.
			if (Browser.reportParams == null) Browser.reportParams = ReportParams.CreateFor<TRecord>(Browser);
			ReportParams rep = Browser.reportParams;
			form.Init(rep);
			// OK stores the current filters and saves, No deletes the report and clears the
			// current one, and any other result reloads the stored state. The menu is rebuilt in
			// every case.
			DialogResult dr = form.ShowDialog();
			if (dr == DialogResult.OK)
			{
				rep.Filters = Browser.SaveFilterSettings();
				rep.Save();
			}
			else if (dr == DialogResult.No)
			{
				rep.Delete();
				Browser.reportParams = null;
			}
			else
			{
        Browser.reportParams = rep.Reload();
				foreach (BrowserActionBase act in ParentAction.Actions)
				{
					// Load entries are matched by identity with the old object, so each one that
					// held it now points at the reloaded parameters.
					if (act is LoadReportAction<TRecord> && ReferenceEquals(((LoadReportAction<TRecord>)act).ReportParams, rep))
					{
						((LoadReportAction<TRecord>)act).ReportParams = Browser.reportParams;
					}
				}
			}
			ParentAction.Rebuild();
			return true;
		}
	}

	internal class LoadReportAction<TRecord>: BrowserAction<TRecord>
		where TRecord: IRecord
	{
		ReportParams reportParams;
		bool selected;
		BrowserReports<TRecord> parentAction;
		public ReportParams ReportParams { get => reportParams; set => reportParams = value; }
    public override string Description
		{
			get { return "Ładuje parametry wybranego wydruku."; }
		}
		public override bool Global
		{
			get
			{
				return true;
			}
		}
		public override System.Drawing.Image Icon
		{
			get
			{
				return Dorvetec.Core.Resources.Icons.upload;
			}
		}
		public override bool Multi
		{
			get
			{
				return false;
			}
		}
		public override string Name
		{
			get
			{
				// ReportParams must be assigned before the menu asks for the Name.
				return ReportParams.Title;
			}
		}
		public override bool ReadOnly
		{
			get
			{
				return true;
			}
		}
		public Boolean Selected { get => selected; set => selected = value; }
    public BrowserReports<TRecord> ParentAction { get => parentAction; set => parentAction = value; }

    /// <summary>
    /// Makes this report current, applies its saved filters, unchecks every load entry and checks
    /// this one, then rebuilds the menu so the check mark shows.
    /// </summary>
    protected override bool RunImpl() 
		{
			using (Services.Get<IPrint>())
			{
        Browser.reportParams = ReportParams;
				Browser.LoadFilterSettings(ReportParams.Filters);
				foreach (BrowserActionBase act in ParentAction.Actions)
				{
					if (act is LoadReportAction<TRecord>)
					{
						((LoadReportAction<TRecord>)act).Checked = false;
					}
				}
				Checked = true;
				ParentAction.Rebuild();
				return true;
			}
		}
		internal override ToolStripItem BuildMenuItem()
		{
			// a deleted setup has no file and no entry
			if (ReportParams.ReportFile == null) return null;
			// Returning null means no menu item is built for this action.
			ToolStripMenuItem result = base.BuildMenuItem() as ToolStripMenuItem;
			if (result != null)
			{
			}
			return result;
		}
	}
}
