/*
 * Base user control that edits one record of type T through a BindingSource. The source first
 * points at the type itself, so bindings can resolve property names before any record exists.
 * Assigning Record rebinds the source to the instance and notifies subclasses through
 * OnModelChanged with the previous record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	public class BindableUserControl<T> : UserControl, IBindableUserControl<T>
	{
		internal RecEditHelper rhelper;
		internal BindingHelper bhelper;
		protected BindingSource source;

		private T record;		
		private bool vocInstalled;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public T Record
		{
			get { return record; }
			set
			{
				rhelper.FixControls();

				T prev = record;
				record = value;

				// vocInstalled limits InstallVocs to the first assignment, and it runs before the
				// source is pointed at the record.
				if (!vocInstalled)
				{
					vocInstalled = true;
					InstallVocs();
				}

				source.DataSource = record;

				OnModelChanged(prev);
			}
		}

		public BindableUserControl()
			:base()
		{
			rhelper = new RecEditHelper(this);
			bhelper = new BindingHelper(this);
			source = new BindingSource();
			source.DataSource = typeof(T);
			AutoValidate = AutoValidate.EnableAllowFocusChange;
		}

		internal BindableUserControl(BindingSource source, RecEditHelper rhelper, BindingHelper bhelper)
		{
			this.rhelper = rhelper;
			this.bhelper = bhelper;
			this.source = source;
			this.AutoValidate = AutoValidate.EnableAllowFocusChange;
		}

		protected virtual void InstallVocs()
		{
		}

		protected virtual void OnModelChanged(T previousRecord)
		{
		}

		public virtual void OnModelSave()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			rhelper.FixControls();

			if (!DorvetecEnv.Design)
			{
				bhelper.ProcessBinding();
			}
			base.OnLoad(e);
		}
	}
}
