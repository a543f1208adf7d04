namespace Dorvetec.GUI
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Dorvetec.ServiceProvider;
	using Dorvetec.GUI;

	/// <summary>
	/// Lays out one row per property, label in column 0 and input in column 1, and records each
	/// bound control by property name so FindControl can return it later.
	/// </summary>
	public class AutoLayout<T> : BindableUserControl<T> where T : IRecord
	{
		protected EditableTableLayoutPanel table;
		/// <summary>
		/// Keyed by property name; adding the same property again replaces the earlier entry, so
		/// only the latest control is found.
		/// </summary>
		private Dictionary<string, Control> controls;
        
        /// <summary>
        /// Fires after the control is created and bound to a data source property.
        /// </summary>
        public event ControlCreatedDelegate ControlCreated;
        
        /// <summary>
        /// Fires when a control is about to be created for a data source property.
        /// Use this event to replace the control with a custom control.
        /// </summary>
        public event CreateControlDelegate CreateControl;
        
        public event CreateLabelDelegate CreateLabel;
		public BindingSource Source
        {
            get { return source; }
            set { source = value; }
        }
        public IEnumerable<Control> LayoutControls 
        { 
            get { return table == null ? Enumerable.Empty<Control>() : table.Controls.Cast<Control>(); } 
        }

		public AutoLayout()
			: base()
		{
			controls = new Dictionary<string, Control>();
			this.BackColor = Color.Transparent;
		}

		internal AutoLayout(BindingSource source, RecEditHelper rhelper, BindingHelper<T> bhelper)
			: base(source, rhelper, bhelper)
		{
			controls = new Dictionary<string, Control>();
			this.BackColor = Color.Transparent;
		}

		/// <summary>
		/// The table is created lazily on the first added row, so a control with no rows has no
		/// table and GetPreferredSize falls back to its first child.
		/// </summary>
		private void CreateTableOnce()
		{
			if (table != null) return;
            
			table = new EditableTableLayoutPanel();
			table.BackColor = Color.Transparent;
			table.Dock = DockStyle.Fill;
			table.ColumnCount = 2;
			table.RowCount = 1;
            table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(table);
		}


        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            if (table == null)
            {
                if (this.Controls.Count > 0) return this.Controls[0].GetPreferredSize(proposedSize);
                else return base.GetPreferredSize(proposedSize);
            }
            else
            {
                return table.GetPreferredSize(proposedSize);
            }
		}

        /// <summary>
        /// Adds a property into the auto layout system. The label is
        /// generated from the property name, replacing underscores with
        /// spaces.
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
		public Control AddProperty(string property)
		{
			PropertyInfo pi = typeof(T).GetProperty(property);
			if (pi == null) throw new InvalidOperationException(Expanders.F("Property \"{0}\" not found", property));
			return AddProperty(pi);
		}

        /// <summary>
        /// Adds a property into the auto layout system. The label is
        /// generated from the property name, replacing underscores with
        /// spaces.
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        public Control AddProperty(PropertyInfo property)
        {
			// Make sure the property info is in the context of T
			PropertyInfo actual = typeof(T).GetProperty(property.Name);
			// if not, do nothing.
			if (actual != null) property = actual;

            AutoLayoutAttribute attrib = Attribute.GetCustomAttribute(property, typeof(AutoLayoutAttribute)) as AutoLayoutAttribute;
            string label;

            if (attrib == null || attrib.Label == null)
            {
                label = RecordBase.GetDescriptionFromProperty(property);
                label = label.Replace('_', ' ');
            }
            else
            {
                label = attrib.Label;
            }
			return AddProperty(property, label);
		}

        /// <summary>
        /// Adds a property into the auto layout system. The label is specified 
        /// in the name paremeter.
        /// </summary>
        /// <param name="property"></param>
        /// <param name="name"></param>
        /// <returns></returns>
		public Control AddProperty(string property, string name)
		{
			PropertyInfo pi = typeof(T).GetProperty(property);
			if (pi == null) throw new InvalidOperationException(Expanders.F("Property \"{0}\" not found", property));
			return AddProperty(pi, name);
		}

        /// <summary>
        /// Adds a property into the auto layout system. The label is specified 
        /// in the name paremeter.
        /// </summary>
        /// <param name="property"></param>
        /// <param name="name"></param>
        /// <returns></returns>
		public Control AddProperty(PropertyInfo property, string name)
		{
			Control ctl = BuildControl(property);
			return AddProperty(ctl, name);
		}

        /// <summary>
        /// Adds a custom control into the auto layout system, created manually.
        /// Does not create the control programmatically.
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="name"></param>
        /// <returns></returns>
		public Control AddProperty(Control ctl, string name)
		{
			CreateTableOnce();
			// RowCount starts at 1, so the last row is always the empty one being filled; growing
			// RowCount afterwards keeps a spare row below. With three rows added, RowCount is 4
			// and rows 0 to 2 hold controls.
			int row = table.RowCount - 1;
			 
			table.RowCount = table.RowCount + 1;
			Label label = new Label();
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			label.TextAlign = ContentAlignment.MiddleRight;
            string text = null;
            // A non-null label from the CreateLabel handler wins over the name passed in; the
            // handler receives the control name, which for a built control is its property name.
            if (CreateLabel != null) text = CreateLabel(this, ctl.Name);
            if (text == null) text = name;
			label.Text = text;
						
			table.Controls.Add(label, 0, row);
			// A column style is added for every row, so ColumnStyles grows past the two real
			// columns; each one is AutoSize.
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			table.Controls.Add(ctl, 1, row);

			return ctl;
		}

        /// <summary>
        /// Adds a custom control into the auto layout system, big enough for a label and control.
        /// Does not create the control programmatically.
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
		public Control AddProperty(Control ctl)
		{
			CreateTableOnce();
			int row = table.RowCount - 1;
			 
			table.RowCount = table.RowCount + 1;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			// The control starts in column 0 and spans both columns, taking the place of the label
			// and input pair.
			table.Controls.Add(ctl, 0, row);
			table.SetColumnSpan(ctl, 2);

			return ctl;
		}


        /// <summary>
        /// Does a reflection crawl on the record type. Every property marked as
        /// a field is added to the auto layout control.
        /// </summary>
        public void AddProperties()
        {
            // Ordered by AutoLayoutAttribute.Order; properties with the same Order keep reflection
            // order.
            List<KeyValuePair<int, PropertyInfo>> sorted = new List<KeyValuePair<int, PropertyInfo>>();
            Dictionary<PropertyInfo, string> labelOverrides = new Dictionary<PropertyInfo, string>();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                PropertyInfo pi = property;
                AutoLayoutAttribute layout = Attribute.GetCustomAttribute(pi, typeof(AutoLayoutAttribute)) as AutoLayoutAttribute;

                if (layout == null) continue;
                // Each marked property is collected here and added below in Order order.
                sorted.Add(new KeyValuePair<int, PropertyInfo>(layout.Order, pi));
                labelOverrides[pi] = layout.Label;
            }
            foreach (PropertyInfo pi in sorted.OrderBy(p => p.Key).Select(p => p.Value))
            {
                PropertyInfo property = pi;
                // With no label in the attribute the raw property name is used, not the
                // description with underscores replaced that the single-property overload uses.
                AddProperty(property, labelOverrides[property] ?? property.Name);
            }
        }

		public static Control BuildDefaultControl(PropertyInfo property)
		{
			return BuildDefaultControl(property.PropertyType);
		}

		/// <summary>
		/// Creates a default control based on the type of the property.
		/// This method does not bind the control to the property.
		/// </summary>
		/// <returns></returns>
		public static Control BuildDefaultControl(Type type)
		{			
			// Any type not matched below, including strings and non-nullable types without a case,
			// gets this text box.
			Control ctl = new TextBox();
			ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

			if (type == typeof(Int32) ||
				type == typeof(Int64) ||
				type == typeof(float) ||
				type == typeof(double) ||
				type == typeof(decimal) ||
				type == typeof(Int32?) ||
				type == typeof(Int64?) ||
				type == typeof(float?) ||
				type == typeof(double?) ||
				type == typeof(decimal?))
			{
				NumericUpDown num = new NumericUpDown();

                num.TextAlign = HorizontalAlignment.Right;
				if (type == typeof(Int32) || type == typeof(Int32?))
				{
					// These limits fit in decimal, so NumericUpDown accepts them exactly.
					num.Minimum = Int32.MinValue;
					num.Maximum = Int32.MaxValue;
					num.DecimalPlaces = 0;
				}
				else if (type == typeof(Int64) || type == typeof(Int64?))
				{
					num.Minimum = Int64.MinValue;
					num.Maximum = Int64.MaxValue;
					num.DecimalPlaces = 0;
				}
				else if (type == typeof(float) || type == typeof(float?))
				{
					// float and double are given the full decimal range, not their own, and two
					// decimal places regardless of the stored precision.
					num.Minimum = decimal.MinValue;
					num.Maximum = decimal.MaxValue;
					num.DecimalPlaces = 2;
				}
				else if (type == typeof(double) || type == typeof(double?))
				{
					num.Minimum = decimal.MinValue;
					num.Maximum = decimal.MaxValue;
					num.DecimalPlaces = 2;
				}
				else if (type == typeof(decimal) || type == typeof(decimal?))
				{
					num.Minimum = decimal.MinValue;
					num.Maximum = decimal.MaxValue;
					num.DecimalPlaces = 2;
				}

				ctl = num;
			}
			else if (type == typeof(DateTime) || type == typeof(DateTime?))
			{
				ctl = new NullableDateTimePicker();
			}
            else if (type.IsEnum)
			{
				ctl = new ComboBox();
				ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
				((ComboBox)ctl).DropDownStyle = ComboBoxStyle.DropDownList;
				// DropDownList allows only items loaded from the enum, so the selection always
				// names a member.
				EnumHelper.Load((ComboBox)ctl, type);
			}
			else if (type == typeof(bool))
			{
				// Only plain bool gets a check box; bool? falls through to the default text box.
				ctl = new CheckBox();
			}
            else if (typeof(IRecord).IsAssignableFrom(type))
            {
                // Left empty; the caller must fill the items, and binding uses SelectedItem while
                // ValueMember stays unset.
                ctl = new ComboBox();
                ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            }

			return ctl;
		}

		/// <summary>
		/// Given a property info, tries to build an appriopriate
		/// control. Fires off the creation events.
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		private Control BuildControl(PropertyInfo property)
		{
			Control ctl = null;
            if (CreateControl != null)
                ctl = CreateControl(this, property.Name);

			if (ctl == null) ctl = BuildDefaultControl(property);
			if (string.IsNullOrEmpty(ctl.Name)) ctl.Name = property.Name;
 
			// Uses the count of this control's direct children, which is the table once created,
			// so the tab index does not follow row order.
			ctl.TabIndex = this.Controls.Count;
			ApplyBinding(ctl, property);

            if (ControlCreated != null) ControlCreated(this, property.Name, ctl);
			
			return ctl;
		}

		public static Binding ApplyBinding(object source, Control ctl, PropertyInfo property)
		{
            return ApplyBinding(source, ctl, property.Name);
		}

        /// <summary>
        /// This method works whether or not the control is in the context of the
        /// auto-layout method. Useful to handle bindings to date controls, and 
        /// override the standard properties applied on NullableDateTimePicker.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="ctl"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public static Binding ApplyBinding(object source, Control ctl, string property)
        {
            string format = "";
            string propname = "Text";

            // Date pickers use a different settign in their bindings.
            if (ctl is NullableDateTimePicker)
            {
                NullableDateTimePicker date = (NullableDateTimePicker)ctl;
                // Each picker format is matched to a standard date format string so the bound text
                // round-trips in the same layout.
                if (date.Format == DateTimePickerFormat.Long) format = "D";
                else if (date.Format == DateTimePickerFormat.Short) format = "d";
                else if (date.Format == DateTimePickerFormat.Time) format = "F";
                else if (date.Format == DateTimePickerFormat.Custom) format = date.CustomFormat;

                propname = "DateTime";
            }

            if (ctl is NumericUpDown) propname = "Value";
            if (ctl is ComboBox)
            {
                // With no ValueMember the whole item is the bound value; otherwise only the value
                // member is written.
                if (string.IsNullOrEmpty(((ComboBox)ctl).ValueMember))
                    propname = "SelectedItem";
                else
                    propname = "SelectedValue";
            }
            if (ctl is CheckBox) propname = "Checked";
            Binding binding = new Binding(
                propname,
                source,
                property,
                true, (ctl is NumericUpDown) ? DataSourceUpdateMode.OnPropertyChanged : DataSourceUpdateMode.OnValidation, null, format);
            ctl.DataBindings.Add(binding);

            return binding;
        }

        private Binding ApplyBinding(Control ctl, PropertyInfo property)
		{
            Binding binding = ApplyBinding(source, ctl, property);
			controls[property.Name] = ctl;

			return binding;
		}

        public Control FindControl(string property)
        {
            Control ctl;
            if (controls.TryGetValue(property, out ctl)) return ctl;
            return null;
        }

    }
}
