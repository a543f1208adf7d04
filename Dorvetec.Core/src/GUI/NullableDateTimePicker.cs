/*
 * Lets a DateTimePicker stand for "no date". The bindable DateTime property is the nullable face:
 * null maps to an isNull flag, while Value itself still always holds some date. SetNull blanks the
 * display by saving the current format and switching to a custom format of one space, and
 * UnsetNull restores it. The focusing flag guards those swaps and the fill-on-enter logic against
 * re-entry. Bindings on DateTime get a Parse handler, and binding on Value is refused outright.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	[DefaultProperty("DateTime"), DefaultBindingProperty("DateTime")]
	public class NullableDateTimePicker : DateTimePicker
	{
		/// <summary>
		/// True while the control shows nothing; Text then reads as "" and DateTime as null.
		/// </summary>
		private bool isNull = false;
		private string prevFormatString = null;
		private DateTimePickerFormat prevFormat;
		private DateTime lastRetrievedValue;
		/// <summary>
		/// Raised only during the format swaps in SetNull and UnsetNull; while set, nested SetNull,
		/// UnsetNull and OnEnter fill-ins do nothing.
		/// </summary>
		private bool focusing;
		private ToolTip tip = null;

		[DefaultValue(false)]
		public bool TrimTime { get; set; }

		public NullableDateTimePicker() : base()
		{
			// Each binding added later is inspected here, so DateTime bindings get the Parse
			// handler whenever they are attached.
			DataBindings.CollectionChanged += new CollectionChangeEventHandler(DataBindings_CollectionChanged);
		}

		protected override void OnValueChanged(EventArgs eventargs)
		{
			base.OnValueChanged(eventargs);
			// Writes to the source only when Value differs from what the DateTime getter last
			// handed out, so a value that was just read back is not written again.
			if (Value != lastRetrievedValue && DataBindings.Count > 0) 
				DataBindings[0].WriteValue();
		}

		void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			if (e.Action == CollectionChangeAction.Add)
			{
				var b = e.Element as Binding;
				if (b.PropertyName == "DateTime")
				{
					b.Parse += new ConvertEventHandler(binding_Parse);
					// an empty date goes to the source as null, not as DBNull (which a DateTime? refuses)
					b.DataSourceNullValue = null;
				}
				if (b.PropertyName == "Value")
				{
					throw new InvalidOperationException("Nie binduj NullableDateTimePickera po polu Value (użyj DateTime).");
				}
			}
		}
		void binding_Parse(object sender, ConvertEventArgs e)
		{
			// When the source is a plain DateTime, an empty control value is stored as
			// DateTime.MinValue. The DateTime setter treats MinValue as empty again on the way
			// back.
			if (e.DesiredType == typeof(DateTime) && (e.Value == null || e.Value is DBNull))
			{
				e.Value = System.DateTime.MinValue;
			}
			// With TrimTime, any time of day is cut to midnight of the same day before reaching
			// the source.
			if (TrimTime && e.Value is DateTime)
			{
				e.Value = ((DateTime)e.Value).Date;
			}
		}

		public override string Text
		{
			get
			{
				if (isNull) return ""; else return base.Text;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					SetNull();
				}
				else
				{
					UnsetNull();
					base.Text = value;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Nullowalna wartość wybrana w kontrolce. Do tego bindować!")]
		[DefaultValue(1)]
		[Bindable(true)]
		public DateTime? DateTime
		{
			get
			{
				// In the designer the value always reads as null and writes are ignored.
				if (DorvetecEnv.Design) return null;
				else if (isNull) return null;
				else
				{
					// Remembered for the comparison in OnValueChanged.
					lastRetrievedValue = Value;
					DateTime dt = Value;
					if (TrimTime) dt = dt.Date;
					return dt;
				}
			}
			set
			{
				if (DorvetecEnv.Design) return;
				// Both null and MinValue mean empty. Value is parked at the current time so the
				// picker still holds a legal date under the blank format.
				if ((value ?? System.DateTime.MinValue) == System.DateTime.MinValue)
				{
					Value = System.DateTime.Now;
					if (!focusing) SetNull();
				}
				else
				{
					Value = value ?? System.DateTime.MinValue;
					UnsetNull();
				}
				// Raised by hand so bindings and listeners see the change even when Value itself
				// did not move, as when only the null state changed.
				OnValueChanged(EventArgs.Empty);
				OnTextChanged(EventArgs.Empty);
			}
		}

		protected void SetNull()
		{
			if (!isNull && !focusing)
			{
				isNull = true;
				prevFormat = Format;
				prevFormatString = CustomFormat;
				focusing = true;
				// A custom format of a single space renders as blank text while Value stays
				// intact.
				CustomFormat = " ";
				Format = DateTimePickerFormat.Custom;
				focusing = false;
				OnValueChanged(EventArgs.Empty);
				OnTextChanged(EventArgs.Empty);
			}
		}
		protected void UnsetNull()
		{
			if (isNull && !focusing)
			{
				isNull = false;
				focusing = true;
				// Restores the format that SetNull saved; prevFormat is only meaningful after a
				// SetNull.
				Format = prevFormat;
				CustomFormat = prevFormatString;
				focusing = false;
			}
		}

		protected override void OnCloseUp(EventArgs e)
		{
			// Closing the calendar clears the null state only when no mouse button is held.
			if (MouseButtons == MouseButtons.None && isNull)
			{
				UnsetNull();
			}
			base.OnCloseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Delete empties the control; the OemQuestion key fills in the current time through
			// the DateTime setter.
			if (e.KeyCode == Keys.Delete) SetNull();
			if (e.KeyCode == Keys.OemQuestion) DateTime = System.DateTime.Now;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// Entering an empty picker fills it with the current time. If the "tooltips" setting
			// is on (default true), a tooltip shows at the control's right edge. The ToolTip is
			// created once and reused on later entries.
			if (!DateTime.HasValue && !focusing)
			{
				DateTime = System.DateTime.Now;
				if (ServiceProvider.Services.Get<IConfiguration>().GetBool("tooltips", true))
				{
					if (tip == null)
					{
						tip = new ToolTip();
						tip.UseFading = true;
					}
					tip.Active = true;
					tip.Show(DorvetecLocale.Current.Components_DateTimePicker_Filled, this, Width, 0);
				}
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (tip != null)
			{
				tip.Hide(this);
				tip.Active = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The tip is hidden before the control goes away and disposed only after base
			// disposal.
			if (tip != null) 
				tip.Hide(this);
			
			base.Dispose(disposing);
			if (tip != null) 
				tip.Dispose();
		}
	}
}
