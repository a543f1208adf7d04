/*
 * Typed record-editing form built on RecEditNonGen. Assigning Record binds a clone made through
 * IRecord.Clone rather than the given instance. On load, the typed binding helper processes
 * bindings outside design mode. On close, any result other than OK, Retry or Ignore clears the
 * edited record; those three results call OnModelSave unless the form is read-only.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	public class RecEdit<T> : RecEditNonGen where T : IRecord
	{
		private T record;
		internal BindingHelper<T> bhelper;

		private bool vocInstalled;

		public T Record
		{
			get { return record; }
			set
			{
				rhelper.FixControls();

				T prev = record;
				// value must not be null, because Clone is called on it directly.
				record = (T)value.Clone();

				if (vocInstalled == false)
				{
					vocInstalled = true;
					InstallVocs();
				}

				source.DataSource = record;

				OnModelChanged(prev);
			}
		}

		public RecEdit()
			: base()
		{
			bhelper = new BindingHelper<T>(this);
			source.DataSource = typeof(T);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing == true)
			{
				if (bhelper != null) bhelper.Dispose();
				if (source != null) source.DataSource = null;
			}
		}

		protected override void RecEdit_Load(Object sender, EventArgs e)
		{
			base.RecEdit_Load(sender, e);
			
			if (!DorvetecEnv.Design)
			{
				bhelper.ProcessBinding();
			}
		}

		protected virtual void InstallVocs()
		{
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// These three results match the ones that trigger validation in RecEditNonGen's
			// FormClosing, so only a validated close reaches OnModelSave.
			if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Retry && DialogResult != DialogResult.Ignore)
				record = default(T);
			else if (!ReadOnly)
                 OnModelSave();
		}

		protected virtual void OnModelChanged(T previousRecord)
		{			
		}

		protected virtual void OnModelSave()
		{
		}

		public void SetRequired(Control ctl)
		{
			bhelper.SetRequired(ctl);
		}
	}
}
