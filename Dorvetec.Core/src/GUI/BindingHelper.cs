/*
 * Walks a container's control tree, finds each control's binding to a record held in a
 * BindingSource, and applies rules drawn from that record's property. These rules are a length
 * limit from persistence field info, required colouring and checks, read-only or disabled state
 * when a permission check fails, and type-cast checks on Validating. ProcessBinding starts the
 * recursive crawl from the parent given to the constructor. FindBinding is shared by the crawl and
 * by every Validating handler, so the binding, record type and property are resolved again each
 * time a control validates. All error marks go through one ErrorProvider tied to the parent, which
 * Dispose releases along with the parent reference.
 */
namespace Dorvetec.GUI
{
	using System;
	using System.Windows.Forms;
	using Dorvetec.ServiceProvider;
	using System.Reflection;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Diagnostics;
	using System.Linq;

	internal class BindingHelper : IDisposable
	{
		protected ErrorProvider errorProvider;
		private Control parent;
		private bool debugBindings;
		private IPersistence phelper;

		public BindingHelper(ContainerControl parent)
		{
			// Both service lookups share one try, so a NotImplementedException from the first also
			// skips the second, leaving phelper null and debugBindings false.
			try
			{
				phelper = Services.Get<IPersistence>();
				debugBindings = Services.Get<IConfiguration>().GetBool("debugbindings", false);
			}
			catch (NotImplementedException)
			{
			}
			this.parent = parent;
			errorProvider = new ErrorProvider(parent);
			errorProvider.ContainerControl = parent;
		}


		public virtual void Dispose()
		{
			if (errorProvider != null) errorProvider.Dispose();
			errorProvider = null;
			parent = null;
		}

		public void ProcessBinding()
		{
			CrawlAndProcessBinding(parent);
		}

		protected bool FindBinding(Control ctl, out Binding binding, out Type type, out PropertyInfo prop)
		{
			// Only the first binding whose member names a public or non-public instance property
			// of the bound record type counts. Bindings that fail to resolve are skipped, so for a
			// control with several bindings the rules come from the first match alone.
			bool isRecEdit = parent is RecEditNonGen;
			foreach (Binding b in ctl.DataBindings)
			{
				if (isRecEdit && !(b.DataSource is BindingSource)) continue;

				string member = b.BindingMemberInfo.BindingMember;
				Type t = GetTypeFromBinding(b);
				if (t == null) continue;

				PropertyInfo p = t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.Where(pp => pp.Name == member)
					.FirstOrDefault();

                if (p == null) continue;

                type = t;
                binding = b;
                prop = p;
                return true;
            }
            type = null;
            binding = null;
            prop = null;
           return false;
        }

        private Type GetTypeFromBinding(Binding binding)
        {
            BindingSource bs = binding.DataSource as BindingSource;
            if (bs == null) return null;

            IRecord record = bs.DataSource as IRecord;
            if (record == null) return null;

            // The record's runtime type goes through ServicesHelper.Expand, and FindBinding looks
            // the member up on the type that comes back, not on the raw record type.
            return ServicesHelper.Expand(record.GetType());
        }

		/// <summary>
		/// When overridden in a derived class, checks to see if the control entered should have a Unique validator.
		/// </summary>
		/// <param name="ctl"></param>
		/// <param name="type"></param>
		protected virtual void InstallUniqueValidator(Control ctl, Type type) { }

        /// <summary>
        /// Children are handled before the control itself, so every nested control is visited. A
        /// control with no resolvable binding gets no rules and no handlers.
        /// </summary>
        private void CrawlAndProcessBinding(Control ctl)
        {
            foreach (Control child in ctl.Controls)
            {
                CrawlAndProcessBinding(child);
            }

            Type type;
            PropertyInfo prop;
            Binding binding;
            if (!FindBinding(ctl, out binding, out type, out prop))
                return;

            // NumericUpDown bindings are switched to push the value on each change rather than
            // waiting for validation.
            if (ctl is NumericUpDown)
                binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            string member = binding.BindingMemberInfo.BindingMember;
            bool required = false;
            int size = -1;
            bool unique = false;

            // If the property is marked as part of a data access object,
            // iterate the fields looking for one that maps it directly.
            // If that field entry has a length, impose that size on this
            // control. This mechanism for imposing size restrictions only
            // works for edit controls, not lists.

            if (Attribute.IsDefined(type, typeof(TableAttribute), true))
            {
                // Field info is read only for types carrying TableAttribute, inherited ones
                // included. Otherwise size stays -1 and unique stays false.
                IFieldInfo finfo = phelper.GetFieldInfo(type, member);
                if (finfo != null)
                {
                    size = finfo.Length;
                    unique = finfo.Unique;
                }
            }

            // If the property specifies a required property,
            // apply a special event handler and set the color of
            // the control appropriately. 
            RequiredAttribute req = Attribute.GetCustomAttribute(prop, typeof(RequiredAttribute)) as RequiredAttribute;
            RequiredRoleAttribute rreq = Attribute.GetCustomAttribute(prop, typeof(RequiredRoleAttribute)) as RequiredRoleAttribute;
            if (req != null) required = req.Required;

            // A decimal property always gets 18 here, replacing any field length. Since MaxLength
            // is set only on a TextBox, this limits a decimal bound to a TextBox to 18 characters.
            if (prop.PropertyType == typeof(decimal) || prop.PropertyType == typeof(decimal?)) size = (18);

            // When the permission check fails, required is cleared so an uneditable field is never
            // flagged. A TextBox becomes read-only and any other control is disabled, and the
            // Validating handlers below then return early for it.
            if (!ServicesHelper.PermissionCheck(prop))
            {
                required = false;
                if (ctl is TextBox) (ctl as TextBox).ReadOnly = true;
                else ctl.Enabled = false;
            }

            if (required)
            {
                SetRequired(ctl);
            }

            // With no field info, size is still -1 and no length limit is set.
            if (size > 0 && ctl is TextBox)
                (ctl as TextBox).MaxLength = size;

            if (unique) InstallUniqueValidator(ctl, type);

            // SearchBox is tested first so that it gets its own handler even if it would also
            // match a later test. Each control gets at most one type-cast handler.
            if (ctl is SearchBox)
                ctl.Validating += new CancelEventHandler(ctl_Validating_SearchBox_TypeCast);
            else if (ctl is TextBox)
                ctl.Validating += new CancelEventHandler(ctl_Validating_TextBox_TypeCast);
            else if (ctl is ComboBox)
                ctl.Validating += new CancelEventHandler(ctl_Validating_ComboBox_TypeCast);

            if (debugBindings)
                binding.BindingComplete += new BindingCompleteEventHandler(binding_BindingComplete);
        }

        /// <summary>
        /// Each call attaches one more Validating handler and paints the control pale red. Labels
        /// are left as they are.
        /// </summary>
        public void SetRequired(Control ctl)
        {
            if (ctl is Label) return;
            ctl.Validating += new CancelEventHandler(ctl_Validating_Required);
            ctl.BackColor = Color.FromArgb(255, 232, 232);
        }

        private void binding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only failed completions set an error icon and write a trace line; successful ones do
            // nothing.
            if (e.BindingCompleteState != BindingCompleteState.Success)
            {
                Binding binding = sender as Binding;
                errorProvider.SetIconAlignment(binding.Control, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError((Control)binding.Control, e.ErrorText);
                DorvetecTrace.UI.TraceWarning("Binding\tError\t" + binding.Control.GetType() + " (" + binding.Control.Name + ")\t" + binding.BindingMemberInfo.BindingMember + "\t" + e.ErrorText);
            }
        }

        private void ctl_Validating_SearchBox_TypeCast(object sender, CancelEventArgs e)
        {
            SearchBox senderCtl = sender as SearchBox;
            // If an earlier handler already cancelled and left an error text, this one returns so
            // that the first message stays.
            if (e.Cancel && !string.IsNullOrEmpty(errorProvider.GetError(senderCtl)))
                return;

            if (!senderCtl.Enabled) return;

			// A control whose window handle does not exist yet is not checked.
			if (!senderCtl.IsHandleCreated) return;

			Type type;
			PropertyInfo prop;
			Binding binding;
			if (!FindBinding(senderCtl, out binding, out type, out prop)) return;

			string member = binding.BindingMemberInfo.BindingMember;
			Type t = prop.PropertyType;
			Object value = null;

			// The value comes from Text or SelectedItem, depending on the bound property name. Any
			// other name leaves value null.
			if (binding.PropertyName == "Text")
			{
				value = (senderCtl as SearchBox).Text;
			}

			if (binding.PropertyName == "SelectedItem")
			{
	           value = (senderCtl as SearchBox).SelectedItem;
            }

			try
			{
				// A null value for an enum property is forced into the catch below. Otherwise the
				// input counts as valid when ServicesHelper.Cast accepts it for the property type,
				// and the cast result is discarded.
				if (t.IsEnum && value == null) throw new Exception();
				ServicesHelper.Cast(t, value);
				errorProvider.SetError(senderCtl, "");
			}
			catch (Exception ex)
			{
				errorProvider.SetIconAlignment(senderCtl, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(senderCtl, DorvetecLocale.Current.RecEdit_Invalid);
				DorvetecTrace.UI.TraceWarning("Binding\tError\t" + binding.Control.GetType() + " (" + binding.Control.Name + ")\t" + binding.BindingMemberInfo.BindingMember + "\t" + ex.GetType().Name + ": " + ex.Message);
				// Cancelling Validating keeps focus in the control until the input passes.
				e.Cancel = true;
			}
		}

		private void ctl_Validating_ComboBox_TypeCast(object sender, CancelEventArgs e)
		{
			ComboBox senderCtl = sender as ComboBox;
			if (e.Cancel && !string.IsNullOrEmpty(errorProvider.GetError(senderCtl)))
				return;

			if (!senderCtl.Enabled) return;

			if (!senderCtl.IsHandleCreated) return;

			Type type;
			PropertyInfo prop;
			Binding binding;
			if (!FindBinding(senderCtl, out binding, out type, out prop)) return;

			string member = binding.BindingMemberInfo.BindingMember;
			Type t = prop.PropertyType;
			Object value = null;

			if (binding.PropertyName == "Text")
			{
				value = (senderCtl as ComboBox).Text;
			}
			// Unlike SearchBox, a ComboBox may also be bound through SelectedValue, which is the
			// name AutoLayout.ApplyBinding uses when a ValueMember is set.
			if (binding.PropertyName == "SelectedValue")
			{
				value = (senderCtl as ComboBox).SelectedValue;
			}
			if (binding.PropertyName == "SelectedItem")
			{
				value = (senderCtl as ComboBox).SelectedItem;
			}

			try
			{
				if (t.IsEnum && value == null) throw new Exception();
				ServicesHelper.Cast(t, value);
				errorProvider.SetError(senderCtl, "");
			}
			catch (Exception ex)
			{
				errorProvider.SetIconAlignment(senderCtl, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(senderCtl, DorvetecLocale.Current.RecEdit_Invalid);
				DorvetecTrace.UI.TraceWarning("Binding\tError\t" + binding.Control.GetType() + " (" + binding.Control.Name + ")\t" + binding.BindingMemberInfo.BindingMember + "\t" + ex.GetType().Name + ": " + ex.Message);
				e.Cancel = true;
			}
		}

		private void ctl_Validating_TextBox_TypeCast(object sender, CancelEventArgs e)
		{
			TextBox senderCtl = sender as TextBox;
			if (e.Cancel && !string.IsNullOrEmpty(errorProvider.GetError(senderCtl)))
				return;

			// Read-only text boxes, such as those made read-only by a failed permission check,
			// skip this check.
			if (senderCtl.ReadOnly) return;

			if (!senderCtl.Enabled) return;

            Type type;
            PropertyInfo prop;
            Binding binding;
            if (!FindBinding(senderCtl, out binding, out type, out prop)) return;

			string member = binding.BindingMemberInfo.BindingMember;
			Type t = prop.PropertyType;
			// The raw text is handed to the cast as it stands, so whether blank input passes
			// depends on ServicesHelper.Cast for that type.
			string value = (sender as TextBox).Text;
			
			try
			{
				ServicesHelper.Cast(t, value);
				errorProvider.SetError(senderCtl, "");
			}
			catch (Exception ex)
			{
				errorProvider.SetIconAlignment(senderCtl, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(senderCtl, DorvetecLocale.Current.RecEdit_Invalid);
				DorvetecTrace.UI.TraceWarning("Binding\tError\t" + binding.Control.GetType() + " (" + binding.Control.Name + ")\t" + binding.BindingMemberInfo.BindingMember + "\t" + ex.GetType().Name+": "+ex.Message);
				e.Cancel = true;
			}			
		}

		/// <summary>
		/// Handles a control binding a datatable that requires a value (NOT NULL).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctl_Validating_Required(object sender, CancelEventArgs e)
		{
			// Once validation is already cancelled, this check stays out of the way and does not
			// overwrite an earlier type-cast error.
			if (e.Cancel) return;
			bool error = false;
			if (sender is TextBox)
			{
				error = (sender as TextBox).Text == "";
			}
			else if (sender is ComboBox)
			{
				ComboBox cb = sender as ComboBox;
				// A drop-down list fails when nothing is selected (SelectedIndex -1), even if it
				// has text. An editable combo fails only on empty text: index -1 with text "abc"
				// passes, and a list with item 0 selected passes.
				error =
					!(cb.SelectedIndex != -1 || cb.DropDownStyle != ComboBoxStyle.DropDownList) ||
					(
						string.IsNullOrEmpty(cb.Text) &&
						cb.DropDownStyle != ComboBoxStyle.DropDownList
					);
			}
            else if (sender is NullableDateTimePicker)
            {
                // A date picker fails when it holds no value. Control types other than the three
                // tested here are never flagged by this check.
                error = !(sender as NullableDateTimePicker).DateTime.HasValue;
            }

			if (error)
			{
				errorProvider.SetIconAlignment(sender as Control, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(sender as Control, DorvetecLocale.Current.RecEdit_Required);
                System.Diagnostics.Trace.TraceWarning("Binding\tError\t" + sender.GetType() + " (" + (sender as Control).Name + ")\t" + "Required");
				e.Cancel = true;
			}
			else
			{
				// Passing the check clears whatever error text the control carried.
				errorProvider.SetError(sender as Control, "");
			}
		}
    }
}
