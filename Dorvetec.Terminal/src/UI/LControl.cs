using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.Terminal.UI
{
	/// <summary>
	/// Reprezentuje dowolny komponent interfejsu (ogólna klasa).
	/// </summary>
	public abstract class LControl
	{
		private Control ctl;
		protected abstract Control Instantiate();

		LControl parent;
		Screen root;

		/// <summary>
		/// Pobiera maksymalną wysokość komponentu, aby możliwe było wyśrodkowanie go w panelu.
		/// </summary>
		public virtual int MaxHeight { get { return -1; } }

		/// <summary>
		/// Pobiera preferowaną szerokość komponentu, aby możliwe było rozciąganie go w panelu.
		/// </summary>
		public virtual int PreferredWidth { get { return -1; } }

		/// <summary>
		/// Pobiera lub ustawia element nadrzędny obecnego elementu.
		/// </summary>
		public virtual LControl Parent { get { return parent; } set { parent = value; } }

		/// <summary>
		/// Pobiera lub ustawia element korzenia drzewa interfejsu. Korzeń jest ponownie układany, gdy element
		/// zmieni widoczność.
		/// </summary>
		public virtual Screen Root { get { return root; } set { root = value; } }

		/// <summary>
		/// Pobiera lub ustawia element ignorujący zdarzenie klawisza Enter.
		/// </summary>
		public bool IgnoreEnter { get { return ignoreEnter; } set { ignoreEnter = value; } }
		bool ignoreEnter;

		/// <summary>
		/// Ustawia kolor pierwszego planu (tekstu).
		/// </summary>
		public LColor Color
		{
			set
			{
				colorDefined = true;
				// Marks that an explicit colour was set; ColorDefined shows this to other code.
				InvokeHelper.Invoke<System.Drawing.Color>(Control, () => Control.ForeColor = value.Color);
			}
		}

		/// <summary>
		/// Ustawia kolor tła komponentu.
		/// </summary>
		public LColor BackColor
		{
			set
			{
				InvokeHelper.Invoke<System.Drawing.Color>(Control, () => Control.BackColor = value.Color);
			}
		}

		internal bool ColorDefined { get { return colorDefined; } }
		bool colorDefined;

		/// <summary>
		/// Pobiera lub ustawia treść na komponencie (np. na przycisku).
		/// </summary>
		public virtual string Text
		{
			get
			{
				return InvokeHelper.Invoke<string>(Control, () => GetText());
			}
			set
			{
				InvokeHelper.Invoke(Control, () => SetText(value));
			}
		}

		/// <summary>
		/// Pobiera, czy komponent ma fokus wejścia.
		/// </summary>
		public virtual bool Focused
		{
			get
			{
				return InvokeHelper.Invoke<bool>(Control, () => Control.Focused);
			}
		}

		/// <summary>
		/// Pobiera lub ustawia, czy komponent jest widoczny.
		/// </summary>
		public virtual bool Visible
		{
			get
			{
				return InvokeHelper.Invoke<bool>(Control, () => Control.Visible);
			}
			set
			{
				// A visibility change relays out the whole screen, because hidden controls can
				// change the layout.
				InvokeHelper.Invoke(Control, () => { Control.Visible = value; if (Root != null) Root.DoLayout(); });
			}
		}

		/// <summary>
		/// Pobiera lub ustawia, czy tekst w komponencie jest zapisany pogrubioną czcionką.
		/// </summary>
		public virtual bool Bold
		{
			get
			{
				return InvokeHelper.Invoke<bool>(Control, () => ctl.Font.Style == System.Drawing.FontStyle.Bold);
			}
			set
			{
				InvokeHelper.Invoke<Font>(Control, () => ctl.Font = new System.Drawing.Font(ctl.Font.Name, ctl.Font.Size, value ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular));
			}
		}

		/// <summary>
		/// Pobiera lub ustawia rozmiar czcionki w komponencie (w punktach - 1pt = 1/72 cala!)
		/// </summary>
		public virtual float Size
		{
			get
			{
				return InvokeHelper.Invoke<float>(Control, () => ctl.Font.Size);
			}
			set
			{
				InvokeHelper.Invoke<Font>(Control, () => ctl.Font = new System.Drawing.Font(ctl.Font.Name, value, ctl.Font.Style));
			}
		}

		/// <summary>
		/// Pobiera lub ustawia wysokość komponentu (w pikselach!)
		/// </summary>
		public virtual int Height
		{
			get
			{
				return InvokeHelper.Invoke<int>(Control, () => Control.Height);
			}
			set
			{
				InvokeHelper.Invoke(Control, () => Control.Height = value);
			}
		}

		/// <summary>
		/// Pobiera lub ustawia szerokość komponentu (w pikselach!)
		/// </summary>
		public virtual int Width
		{
			get
			{
				return InvokeHelper.Invoke<int>(Control, () => Control.Width);
			}
			set
			{
				InvokeHelper.Invoke(Control, () => Control.Width = value);
			}
		}

		/// <summary>
		/// Pobiera kontrolkę Winforms związaną z komponentem. Ta kontrolka jest tworzona na żądanie za pomocą metody Instantiate().
		/// </summary>
		public Control Control
		{
			// The WinForms control is created lazily on the form's thread; key handlers and a Tag
			// back to this LControl are attached once, on first access.
			get
			{
				if (ctl == null)
				{
					ctl = InvokeHelper.Invoke<Control>(Context.Form, () => Instantiate());
					ctl.KeyDown += OnKeyDown;
					ctl.KeyPress += OnKeyPress;
					ctl.KeyUp += OnKeyUp;
					ctl.Tag = this;
				}
				return ctl;
			}
		}

		delegate string GetTextDelegate();
		delegate void SetTextDelegate(string text);
		delegate FontStyle GetFontStyleDelegate();
		delegate void SetFontStyleDelegate(FontStyle style);

		virtual protected void SetText(string text)
		{
			Control.Text = text;
		}

		virtual protected string GetText()
		{
			return Control.Text;
		}

		void SetFontStyle(FontStyle style)
		{
			Control.Font = new Font(Control.Font.Name, Control.Font.Size, style);
		}

		FontStyle GetFontStyle()
		{
			return Control.Font.Style;
		}


		/// <summary>
		/// Wymusza ponowne ułożenie elementów komponentu.
		/// </summary>
		protected internal virtual void DoLayout()
		{

		}

		/// <summary>
		/// Próbuje ustawić fokus wejścia na komponencie
		/// </summary>
		/// <returns>Czy udało się ustawić fokus w komponencie</returns>
		public virtual bool Focus()
		{
			// Returns TabStop rather than whether focus was taken, so a panel can go on to a child
			// that can hold focus.
			return InvokeHelper.Invoke<bool>(Control, () => { Control.Focus(); return Control.TabStop; });
		}

		/// <summary>
		/// Implementuje zdarzenia klawiatury i przypisuje skróty F1..F12
		/// </summary>
		protected virtual void OnKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && armed)
			{
				if (IgnoreEnter)
				{
					Context.Form.SelectNextControl(sender as Control, true, true, true, true);
				}
				else
				{
					// Enter with IgnoreEnter moves focus to the next control; otherwise the
					// screen's OnEnter is queued rather than run at once.
					Context.Queue.Enqueue(Root.OnEnter);
				}
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape && armed)
			{
				if (Context.State == State.Idle && Context.Queue.Length == 0) Root.OnBack();
				else Context.Abort();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.F1) InvokeShortcut(1);
			else if (e.KeyCode == Keys.F2) InvokeShortcut(2);
			else if (e.KeyCode == Keys.F3) InvokeShortcut(3);
			else if (e.KeyCode == Keys.F4) InvokeShortcut(4);
			else if (e.KeyCode == Keys.F5) InvokeShortcut(5);
			else if (e.KeyCode == Keys.F6) InvokeShortcut(6);
			else if (e.KeyCode == Keys.F7) InvokeShortcut(7);
			else if (e.KeyCode == Keys.F8) InvokeShortcut(8);
			else if (e.KeyCode == Keys.F9) InvokeShortcut(9);
			else if (e.KeyCode == Keys.F10) InvokeShortcut(10);
			else if (e.KeyCode == Keys.F11) InvokeShortcut(11);
			else if (e.KeyCode == Keys.F12) InvokeShortcut(12);
			// Disarms after every key release, whatever the key was.
			armed = false;
		}

		/// <summary>
		/// Zakazuje Beep w przypadku naciśnięcia Enter lub Escape.
		/// </summary>
		protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// With SilentEnter, Enter ('\r') and Escape (27) are marked handled so the system beep
			// is not played.
			if (Context.SilentEnter && (e.KeyChar == '\r' || e.KeyChar == 27)) e.Handled = true;
			armed = true;
		}

		/// <summary>
		/// Zabezpiecza przed przypadkowym wykonywaniem operacji klawiszy Enter i Escape na nieudostępnionych wcześniej ekranach
		/// </summary>
		protected virtual void OnKeyDown(object sender, KeyEventArgs e)
		{
			armed = true;
		}

		/// <summary>
		/// Wywołuje zdarzenie dla komponentu oznaczonego skrótem klawiszowym F1-F12.
		/// </summary>
		/// <param name="nr">Numer klawisza [1..12]</param>
		protected void InvokeShortcut(int nr)
		{
			// Keys with no registered shortcut on the screen are ignored.
			if (Root.Shortcuts.ContainsKey(nr))
			{
				LButton btn = Root.Shortcuts[nr];
				btn.DoClick();
			}
		}

		bool armed;

		protected void TrackInstantiation()
		{

		}
	}
}
