using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Klasa wspomagajaca przygotowanie okna RecEdit
	/// </summary>
	class RecEditHelper : IDisposable
	{
		/// <summary>
		/// Plain ErrorProvider, so errors set through it do not tint the background.
		/// </summary>
		private ErrorProvider errorProvider;
		private RecEditNonGen recedit;
		private Control parent;
		private bool controlsFixed;

		public RecEditHelper(RecEditNonGen recedit)
		{
			this.recedit = recedit;
			parent = recedit;
			errorProvider = new ErrorProvider(recedit);
			errorProvider.ContainerControl = recedit;
		}


		/// <summary>
		/// Used for containers that are not record forms; recedit stays null then.
		/// </summary>
		public RecEditHelper(ContainerControl parent)
		{
			this.parent = parent;
			errorProvider = new ErrorProvider(parent);
			errorProvider.ContainerControl = parent;
		}


		public void Dispose()
		{
			if (errorProvider != null)
				errorProvider.Dispose();
			errorProvider = null;
			// Dropping the form reference lets the form be collected while handlers still point at
			// this helper.
			recedit = null; // wazne
			parent = null;
		}


		/// <summary>
		/// Ustawia kontrolki na okne jako tylko-do-czytania
		/// zależnie od ustawienia <see cref="RecEditBase.ReadOnly"/>
		/// </summary>
		/// <param name="readOnly">Czy okno jest tylko-do-czytania</param>
		public void SetReadOnly(bool readOnly)
		{
			CrawlAndSetReadOnly(parent, readOnly);
		}

		/// <summary>
		/// Dodaje pewne ułatwienia do kontrolek okna.
		/// Jednorazowe wywołanie.
		/// </summary>
		public void FixControls()
		{
			// Crawling twice would attach the KeyDown and Parse handlers a second time.
			if (controlsFixed)
				return;
			CrawlAndFixControls(parent);
			controlsFixed = true;
		}


		void CrawlAndSetReadOnly(Control ctl, bool readOnly)
		{
			bool iscomplex = ctl is BrowserBase;

			// Browsers handle their own children through their ReadOnly property, so their
			// contents are not crawled.
			if (!iscomplex)
				foreach (Control c in ctl.Controls)
				{
					CrawlAndSetReadOnly(c, readOnly);
				}

			// Text fields stay selectable and copyable when read-only; other controls are disabled
			// instead.
			if (ctl is TextBox) (ctl as TextBox).ReadOnly = readOnly;
			else if (ctl is RichTextBox) (ctl as RichTextBox).ReadOnly = readOnly;
			else if (ctl is ComboBox) (ctl as ComboBox).Enabled = !readOnly;
			else if (ctl is CheckBox) (ctl as CheckBox).Enabled = !readOnly;
			else if (ctl is ListBox) (ctl as ListBox).Enabled = !readOnly;
			else if (ctl is Button) (ctl as Button).Enabled = !readOnly;
			else if (ctl is MaskedTextBox) (ctl as MaskedTextBox).ReadOnly = readOnly;
			else if (ctl is DateTimePicker) (ctl as DateTimePicker).Enabled = !readOnly;
			else if (ctl is BrowserBase) (ctl as BrowserBase).ReadOnly = readOnly;
			else if (ctl is RadioButton) (ctl as RadioButton).Enabled = !readOnly;
			else if (ctl is NumericUpDown) (ctl as NumericUpDown).ReadOnly = readOnly;
		}


		/// <summary>
		/// Comboboxy typu DropDownList ustawia na brak wyboru i pozwala je wyczyścić
		/// klawiszem Delete lub Backspace.
		/// Polom tekstowym powiązanym z typem Nullable zamienia pusty tekst na null.
		/// </summary>
		void CrawlAndFixControls(Control ctl)
		{
			// Children first, then the control itself; each control is handled once.
			foreach (Control c in ctl.Controls)
			{
				CrawlAndFixControls(c);
			}
			if (ctl is ComboBox)
			{
				ComboBox cb = ctl as ComboBox;
				if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
				{
					// Starts with no choice shown so a blank field is not mistaken for the first
					// item.
					cb.SelectedIndex = -1;
					cb.KeyDown += cb_KeyDown;
				}
				// "No choice" is written back as null: Mono's Binding otherwise writes DBNull, which a
				// record-typed property refuses, so the form never validates.
				Binding sel = cb.DataBindings["SelectedItem"];
				if (sel != null) sel.DataSourceNullValue = null;
			}
			if (ctl is TextBox)
			{
				// Only the Text binding is hooked; other bound properties keep default parsing.
				Binding bind = ctl.DataBindings["Text"];
				if (bind != null)
				{
					bind.Parse += binding_Parse;
				}
			}

		}

		private void binding_Parse(object sender, ConvertEventArgs e)
		{
			// Only for Nullable targets: an empty box becomes null instead of failing conversion;
			// non-nullable types keep default parsing.
			if (e.DesiredType.IsGenericType && e.DesiredType.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				if (e.Value == null || e.Value.ToString().Length == 0)
				{
					e.Value = null;
				}
			}
		}

		void cb_KeyDown(object sender, KeyEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				cb.SelectedIndex = -1;
			}
		}

	}
}
