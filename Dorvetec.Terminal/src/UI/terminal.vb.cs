using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.UI {
    /// <summary>
    /// Base for status-bar items: fixed size from Width and Height at Init, painted through
    /// OnPaint, optionally refreshed on a timer via OnTick.
    /// </summary>
    public abstract class Widget {
        private System.Windows.Forms.PictureBox control;
        private System.Threading.Timer timerUpdate;
        private bool tickInProgress;
        private float scale;

        protected internal virtual int SubOrder {
            get {
                return 0;
            }
        }

        protected virtual System.TimeSpan AutoUpdate {
            get {
                return System.TimeSpan.Zero;
            }
        }

        protected virtual bool UseEQ {
            get {
                return true;
            }
        }

        protected internal abstract int Width {
            get;
        }

        protected internal abstract int Height {
            get;
        }

        protected internal abstract int Order {
            get;
        }

        protected int ActualWidth {
            get {
                return control.Width;
            }
        }

        protected int ActualHeight {
            get {
                return control.Height;
            }
        }

        internal System.Windows.Forms.Control Control {
            get {
                return control;
            }
        }

        protected internal float Scale {
            get => scale;
            set => scale = value;
        }

        protected Widget() {
            Scale = 1f;
        }

        internal void Init() {
            // Init runs once; the created control doubles as the already-initialised flag.
            if (control != null)
                return;
            OnInit();
            // The timer starts with zero delay, so the first OnTick may run before the PictureBox
            // below exists; a subclass tick that calls Invalidate that early would find no
            // control.
            if (AutoUpdate.TotalMilliseconds != 0.0)
                timerUpdate = new System.Threading.Timer(new System.Threading.TimerCallback(UpdateTick), (object)null, 0, (int)AutoUpdate.TotalMilliseconds);
            control = new System.Windows.Forms.PictureBox();
            control.Width = Width;
            control.Height = Height;
            control.Click += new System.EventHandler(control_Click);
            control.Paint += new System.Windows.Forms.PaintEventHandler(control_Paint);
        }

        private void control_Click(object sender, System.EventArgs e) {
            // By default clicks are handed to the context queue instead of run directly inside the
            // UI event handler; widgets overriding UseEQ to false run OnClick at once.
            if (UseEQ)
                Context.Queue.Enqueue(new Handler(OnClick));
            else
                OnClick();
        }

        private void control_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            LGraphics lgraphics = new LGraphics(e.Graphics);
            OnPaint(lgraphics);
        }

        protected virtual void OnInit() {
        }

        protected internal virtual void OnClick() {
        }

        /// <summary>
        /// Ticks come from a thread-pool timer, so repaint requests are marshalled to the control's
        /// thread through InvokeHelper.
        /// </summary>
        protected void Invalidate() {
            InvokeHelper.Invoke(control, new Handler(control.Invalidate));
        }

        protected internal virtual void OnPaint(LGraphics lg) {
        }

        protected virtual void OnTick() {
        }

        private void UpdateTick(object state) {
            // A tick that finds the previous one still running is skipped rather than queued, so a
            // slow OnTick never overlaps itself on the timer thread.
            if (tickInProgress) return;
            try {
            	tickInProgress = true;
            	OnTick();
            } catch {
            } finally {
                tickInProgress = false;
            }
        }

        internal static int ComparerLTR(Widget w1, Widget w2) {
            if (w1.Order == w2.Order)
                return w1.SubOrder.CompareTo(w2.SubOrder);
            else
                return w1.Order.CompareTo(w2.Order);
        }

        /// <summary>
        /// Right-to-left order only reverses Order; widgets with equal Order keep the same SubOrder
        /// order as left-to-right.
        /// </summary>
        internal static int ComparerRTL(Widget w1, Widget w2) {
            if (w1.Order == w2.Order)
                return w1.SubOrder.CompareTo(w2.SubOrder);
            else
                return -w1.Order.CompareTo(w2.Order);
        }
    }
}
namespace Dorvetec.Terminal.BuiltIn {
    public class BatteryWidget : Widget {
        private float prevBatteryLevel;
        private float batteryLevel;

        protected internal override int Width {
            get {
                return (int)(10f * Scale);
            }
        }

        protected internal override int Height {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Order {
            get {
                return 5;
            }
        }

        protected override System.TimeSpan AutoUpdate {
            get {
                return new System.TimeSpan(0, 0, 30);
            }
        }

        public BatteryWidget() {
            prevBatteryLevel = 1f;
            batteryLevel = 1f;
        }

        protected internal override void OnPaint(LGraphics lg) {
            int width = ActualWidth - 1;
            int height = ActualHeight - 1;
            int val1 = width / 3;
            int num1 = 2;
            // The battery terminal is a cap one third of the body width, centred on top and num1
            // pixels tall; the body fills the rest.
            lg.DrawRectangle(LColor.Black, (width - val1) / 2, 0, val1, num1);
            lg.DrawRectangle(LColor.Black, 0, num1, width, height - num1);
            // Fill height scales the inner body by the level, 0 to 1, leaving a 2-pixel margin;
            // e.g. at Scale 1 the height is 15, inner space 10, and 50% fills 5 pixels.
            int num2 = (int)((height - num1 - 3) * batteryLevel);
            lg.FillRectangle(LColor.Black, 2, height - 1 - num2, width - 3, num2);
        }

        protected override void OnTick() {
            batteryLevel = InfoScreen.GetBattery();
            // Repaint only when the level actually changed, to avoid redrawing every 30 seconds
            // for nothing.
            if ((double)prevBatteryLevel == (double)batteryLevel)
                return;
            prevBatteryLevel = batteryLevel;
            Invalidate();
        }
    }
}
namespace Dorvetec.Terminal.BuiltIn {
    /// <summary>
    /// Evaluates infix arithmetic with + - * / and parentheses over decimal: tokenize, convert to
    /// postfix, then evaluate. Every syntax error raises CalcException carrying the offending
    /// character span.
    /// </summary>
    internal class CalcEngine {
        public System.Decimal Run(string input) {
            Node[] nodes1 = Tokenize(input);
            Node[] nodes2 = Parse(nodes1);
            return Eval(nodes2);
        }

        private System.Decimal Eval(Node[] nodes) {
            System.Collections.Generic.Stack<Node> stack = new System.Collections.Generic.Stack<Node>();
            for (int index = 0; index < nodes.Length; ++index) {
                Node node1 = nodes[index];
                if (node1.N) {
                    stack.Push(node1);
                } else {
                    if (stack.Count < 2)
                        throw new CalcException(node1);
                    // Postfix order puts the right operand on top, so it is popped first; swapping
                    // these pops would reverse subtraction and division.
                    Node node2 = stack.Pop();
                    Node node3 = stack.Pop();
                    System.Decimal result = node3.DVal;
                    System.Decimal num = node2.DVal;
                    string naam = node1.SVal;
                    try {
                    if (naam == "+")
                        result += num;
                    else if (naam == "-")
                        result -= num;
                    else if (naam == "*")
                        result *= num;
                    else if (naam == "/") {
                        // The divisor is checked before dividing so a zero divisor is reported as
                        // a CalcException at the right operand's span, instead of letting
                        // DivideByZeroException escape past the calculator's catch.
                        if (!(num != 0M))
                            throw new CalcException(node2);
                        result /= num;
                    } else
                        throw new CalcException(node1);
                    } catch (System.OverflowException) {
                        throw new CalcException(node1);
                    }
                    // The result node spans from the left operand's start to the end of the right
                    // operand, so an error on a later operator can highlight the whole
                    // subexpression.
                    stack.Push(new Node(result, node3.Pos, node2.Pos + node2.Len - node3.Pos));
                }
            }
            // Empty or whitespace-only input produces no nodes and is reported with position -1,
            // which the calculator treats as "select everything".
            if (stack.Count == 0)
                throw new CalcException(-1, -1);
            if (stack.Count == 1)
                return stack.Pop().DVal;
            // More than one value left means operands without an operator between them; the error
            // points at the second value from the top.
            stack.Pop();
            throw new CalcException(stack.Pop());
        }

        private Node[] Parse(Node[] tokens) {
            int index = 0;
            System.Collections.Generic.List<Node> nodes = new System.Collections.Generic.List<Node>();
            System.Collections.Generic.Stack<Node> stack = new System.Collections.Generic.Stack<Node>();
            while (index < tokens.Length) {
                Node node1 = tokens[index];
                if (node1.N) {
                    nodes.Add(node1);
                } else {
                    string svalue1 = node1.SVal;
                    if (svalue1 == "(") {
                        stack.Push(node1);
                    } else if (svalue1 == ")") {
                        bool flag = true;
                        while (stack.Count > 0) {
                            Node node2 = stack.Pop();
                            if (node2.SVal == "(") {
                                flag = false;
                                break;
                            }
                            nodes.Add(node2);
                        }
                        // Reaching the bottom of the stack without a '(' means an unmatched ')',
                        // reported at that ')'.
                        if (flag)
                            throw new CalcException(node1);
                    }else {
                        while (stack.Count > 0) {
                            Node node2 = stack.Peek();
                            string svalue2 = node2.SVal;
                            // Shunting-yard step: pending operators are moved to the output unless
                            // the incoming one binds tighter or a '(' is reached, so equal
                            // precedence is left-associative: "8-2-1" becomes 8 2 - 1 - and gives
                            // 5.
                            if ((svalue1 == "*" || svalue1 == "/") && (svalue2 == "+" || svalue2 == "-"))
                                break;
                            if (svalue2 == "(")
                                break;
                            stack.Pop();
                            nodes.Add(node2);
                        }
                        stack.Push(node1);
                    }
                }
                ++index;
            }
            while (stack.Count > 0) {
                Node node = stack.Pop();
                // Any '(' left once input ends was never closed, reported at the '('.
                if (node.SVal == "(")
                    throw new CalcException(node);
                nodes.Add(node);
            }
            return nodes.ToArray();
        }

        private Node[] Tokenize(string input) {
            System.Collections.Generic.List<Node> nodes = new System.Collections.Generic.List<Node>();
            int pos = 0;
            bool flag = false;
            while (pos < input.Length) {
                char ch = input[pos];
                int startPos;
                if (char.IsWhiteSpace(ch)) {
                    ++pos;
                } else {
                    // A '-' starts a number only where an operand is expected, so "-3" and "2*-3"
                    // are negative literals while in "5-3" the minus is an operator because an
                    // operand has just been read.
                    if ((char.IsDigit(ch) || ch == '-') && !flag) {
                        startPos = pos;
                        // Both ',' and '.' are accepted as the decimal separator and normalised to
                        // '.' so invariant-culture parsing works whatever the device culture is.
                        string s = TokenizeDecimal(input, ref pos).Replace(',', '.');
                        System.Decimal result;
                        if (System.Decimal.TryParse(s, System.Globalization.NumberStyles.Number, (System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture, out result))
                            nodes.Add(new Node(result, startPos, pos - startPos));
                        else
                            throw new CalcException(startPos, pos - startPos);
                        flag = true;
                    } else {
                        startPos = pos;
                        string op = TokenizeOp(input, ref pos);
                        // An opening parenthesis is legal only where an operand is expected, so
                        // "2(3)" is rejected at the '('; every other operator needs an operand
                        // before it.
                        if (op == "(") {
                            if (flag)
                                throw new CalcException(startPos, pos - startPos);
                        } else if (!flag)
                            throw new CalcException(startPos, pos - startPos);
                        nodes.Add(new Node(op, startPos, pos - startPos));
                        // After a closing parenthesis an operator is expected next, just as after
                        // a number; after any other operator or '(' an operand is expected.
                        flag = op == ")";
                    }
                }
            }
            return nodes.ToArray();
        }

        private string TokenizeDecimal(string input, ref int pos) {
            int startPos = pos;
            bool flag = false;
            while (pos < input.Length) {
                char ch = input[pos];
                // A minus is accepted only as the first character of the literal, so "5--3"
                // tokenizes as 5, '-', -3 rather than one malformed number.
                if (char.IsDigit(ch) || ch == '-' && pos == startPos)
                    ++pos;
                else if (ch == ',' || ch == '.') {
                    // A second separator ends in an error at that character, so "1.2.3" and
                    // "1,2.3" both fail at the second separator.
                    if (flag)
                        throw new CalcException(pos, 1);
                    ++pos;
                    flag = true;
                } else
                    break;
            }
            return input.Substring(startPos, pos - startPos);
        }

        private string TokenizeOp(string input, ref int pos) {
            char ch = input[pos];
            bool invalid;
            switch (ch) {
                case '+':
                case '*':
                case '-':
                case '(':
                case '/':
                    invalid = false;
                    break;
                default:
                    invalid = ch != ')';
                    break;
            }
            if (invalid)
                throw new CalcException(pos, 1);
            ++pos;
            return ch.ToString();
        }
    }
    internal class Node {
        private string sval;
        private System.Decimal dval;
        private bool isNumber;
        private int position;
        private int length;

        public string SVal {
            get => sval;
            set => sval = value;
        }

        public System.Decimal DVal {
            get => dval;
            set => dval = value;
        }

        public bool N {
            get => isNumber;
            set => isNumber = value;
        }

        public int Pos {
            get => position;
            set => position = value;
        }

        public int Len {
            get => length;
            set => length = value;
        }

        public Node(System.Decimal val, int pos, int len) {
            SVal = (string)null;
            DVal = val;
            N = true;
            Pos = pos;
            Len = len;
        }

        public Node(string val, int pos, int len) {
            SVal = val;
            DVal = 0M;
            N = false;
            Pos = pos;
            Len = len;
        }
    }
    internal class CalcException : System.Exception {
        private int position;
        private int length;

        public int Pos {
            get => position;
            set => position = value;
        }

        public int Len {
            get => length;
            set => length = value;
        }

        public CalcException(int pos, int len) {
            Pos = pos;
            Len = len;
        }

        public CalcException(Node node) {
            Pos = node.Pos;
            Len = node.Len;
        }
    }
}
namespace Dorvetec.Terminal.BuiltIn {
    public class Calculator : System.Windows.Forms.Form {
        private const int PADDING = 5;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btnA;
        private System.Windows.Forms.Button btnS;
        private System.Windows.Forms.Button btnM;
        private System.Windows.Forms.Button btnD;
        private System.Windows.Forms.Button btnE;
        private System.Windows.Forms.Button btnP;
        private System.Windows.Forms.Button btnB;
        private System.Windows.Forms.Button btnC;
        private System.Windows.Forms.Button btnI;

        public Calculator() {
            TopMost = true;
            Text = "Kalkulator";
            txt = new System.Windows.Forms.TextBox();
            btn0 = new System.Windows.Forms.Button();
            btn1 = new System.Windows.Forms.Button();
            btn2 = new System.Windows.Forms.Button();
            btn3 = new System.Windows.Forms.Button();
            btn4 = new System.Windows.Forms.Button();
            btn5 = new System.Windows.Forms.Button();
            btn6 = new System.Windows.Forms.Button();
            btn7 = new System.Windows.Forms.Button();
            btn8 = new System.Windows.Forms.Button();
            btn9 = new System.Windows.Forms.Button();
            btnA = new System.Windows.Forms.Button();
            btnS = new System.Windows.Forms.Button();
            btnM = new System.Windows.Forms.Button();
            btnD = new System.Windows.Forms.Button();
            btnE = new System.Windows.Forms.Button();
            btnP = new System.Windows.Forms.Button();
            btnB = new System.Windows.Forms.Button();
            btnC = new System.Windows.Forms.Button();
            btnI = new System.Windows.Forms.Button();
            txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txt.KeyDown += new System.Windows.Forms.KeyEventHandler(txt_KeyDown);
            btn0.Text = "0";
            btn1.Text = "1";
            btn2.Text = "2";
            btn3.Text = "3";
            btn4.Text = "4";
            btn5.Text = "5";
            btn6.Text = "6";
            btn7.Text = "7";
            btn8.Text = "8";
            btn9.Text = "9";
            btnA.Text = "+";
            btnS.Text = "-";
            btnM.Text = "*";
            btnD.Text = "/";
            btnE.Text = "=";
            btnP.Text = ",";
            btnB.Text = "<-";
            btnC.Text = "C";
            btnI.Text = "T";
            btn0.Click += new System.EventHandler(btn0_Click);
            btn1.Click += new System.EventHandler(btn1_Click);
            btn2.Click += new System.EventHandler(btn2_Click);
            btn3.Click += new System.EventHandler(btn3_Click);
            btn4.Click += new System.EventHandler(btn4_Click);
            btn5.Click += new System.EventHandler(btn5_Click);
            btn6.Click += new System.EventHandler(btn6_Click);
            btn7.Click += new System.EventHandler(btn7_Click);
            btn8.Click += new System.EventHandler(btn8_Click);
            btn9.Click += new System.EventHandler(btn9_Click);
            btnA.Click += new System.EventHandler(btnA_Click);
            btnS.Click += new System.EventHandler(btnS_Click);
            btnM.Click += new System.EventHandler(btnM_Click);
            btnD.Click += new System.EventHandler(btnD_Click);
            btnE.Click += new System.EventHandler(btnE_Click);
            btnP.Click += new System.EventHandler(btnP_Click);
            btnB.Click += new System.EventHandler(btnB_Click);
            btnC.Click += new System.EventHandler(btnC_Click);
            btnI.Click += new System.EventHandler(btnI_Click);
            Controls.Add((System.Windows.Forms.Control)txt);
            Controls.Add((System.Windows.Forms.Control)btn0);
            Controls.Add((System.Windows.Forms.Control)btn1);
            Controls.Add((System.Windows.Forms.Control)btn2);
            Controls.Add((System.Windows.Forms.Control)btn3);
            Controls.Add((System.Windows.Forms.Control)btn4);
            Controls.Add((System.Windows.Forms.Control)btn5);
            Controls.Add((System.Windows.Forms.Control)btn6);
            Controls.Add((System.Windows.Forms.Control)btn7);
            Controls.Add((System.Windows.Forms.Control)btn8);
            Controls.Add((System.Windows.Forms.Control)btn9);
            Controls.Add((System.Windows.Forms.Control)btnA);
            Controls.Add((System.Windows.Forms.Control)btnS);
            Controls.Add((System.Windows.Forms.Control)btnM);
            Controls.Add((System.Windows.Forms.Control)btnD);
            Controls.Add((System.Windows.Forms.Control)btnE);
            Controls.Add((System.Windows.Forms.Control)btnP);
            Controls.Add((System.Windows.Forms.Control)btnB);
            Controls.Add((System.Windows.Forms.Control)btnC);
            Controls.Add((System.Windows.Forms.Control)btnI);
            DoLayout();
            txt.Focus();
            if (Context.LastTextBox == null)
                return;
            // The last focused field's text is copied in only when it parses as a valid
            // expression; otherwise the calculator opens empty and any error is ignored.
            try {
                new CalcEngine().Run(Context.LastTextBox.Text);
                txt.Text = Context.LastTextBox.Text;
                txt.Select(txt.Text.Length, 0);
            } catch {
            }
        }

        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);
            DoLayout();
        }

        private void DoLayout() {
            txt.Location = new System.Drawing.Point(5, 5);
            txt.Width = ClientSize.Width - 10;
            // Four columns with 5-pixel outer margins and 10-pixel gaps; e.g. a client width of
            // 240 gives columns of 50 pixels.
            int num1 = (ClientSize.Width - 40) / 4;
            int num2 = (ClientSize.Height - 60 - txt.Height) / 5;
            btn0.Width = num1;
            btn1.Width = num1;
            btn2.Width = num1;
            btn3.Width = num1;
            btn4.Width = num1;
            btn5.Width = num1;
            btn6.Width = num1;
            btn7.Width = num1;
            btn8.Width = num1;
            btn9.Width = num1;
            btnA.Width = num1;
            btnS.Width = num1;
            btnM.Width = num1;
            btnD.Width = num1;
            // The "=" key spans two columns plus the gap between them.
            btnE.Width = num1 * 2 + 10;
            btnP.Width = num1;
            btnB.Width = num1;
            btnC.Width = num1;
            btnI.Width = num1;
            btn0.Height = num2;
            btn1.Height = num2;
            btn2.Height = num2;
            btn3.Height = num2;
            btn4.Height = num2;
            btn5.Height = num2;
            btn6.Height = num2;
            btn7.Height = num2;
            btn8.Height = num2;
            btn9.Height = num2;
            btnA.Height = num2;
            btnS.Height = num2;
            btnM.Height = num2;
            btnD.Height = num2;
            btnE.Height = num2;
            btnP.Height = num2;
            btnB.Height = num2;
            btnC.Height = num2;
            btnI.Height = num2;
            int y1 = txt.Height + 15;
            int y2 = txt.Height + 25 + num2;
            int y3 = txt.Height + 35 + 2 * num2;
            int y4 = txt.Height + 45 + 3 * num2;
            int y5 = txt.Height + 55 + 4 * num2;
            int x0 = 5;
            int x1 = 15 + num1;
            int x2 = 25 + 2 * num1;
            // The last column is spaced 5 pixels closer than the others.
            int x3 = 30 + 3 * num1;
            btnB.Location = new System.Drawing.Point(x0, y1);
            btnI.Location = new System.Drawing.Point(x1, y1);
            btnC.Location = new System.Drawing.Point(x2, y1);
            btnA.Location = new System.Drawing.Point(x3, y1);
            btn7.Location = new System.Drawing.Point(x0, y2);
            btn8.Location = new System.Drawing.Point(x1, y2);
            btn9.Location = new System.Drawing.Point(x2, y2);
            btnS.Location = new System.Drawing.Point(x3, y2);
            btn4.Location = new System.Drawing.Point(x0, y3);
            btn5.Location = new System.Drawing.Point(x1, y3);
            btn6.Location = new System.Drawing.Point(x2, y3);
            btnM.Location = new System.Drawing.Point(x3, y3);
            btn1.Location = new System.Drawing.Point(x0, y4);
            btn2.Location = new System.Drawing.Point(x1, y4);
            btn3.Location = new System.Drawing.Point(x2, y4);
            btnD.Location = new System.Drawing.Point(x3, y4);
            btnP.Location = new System.Drawing.Point(x0, y5);
            btn0.Location = new System.Drawing.Point(x1, y5);
            btnE.Location = new System.Drawing.Point(x2, y5);
        }

        private void btn0_Click(object sender, System.EventArgs e) {
            Append("0");
        }

        private void btn1_Click(object sender, System.EventArgs e) {
            Append("1");
        }

        private void btn2_Click(object sender, System.EventArgs e) {
            Append("2");
        }

        private void btn3_Click(object sender, System.EventArgs e) {
            Append("3");
        }

        private void btn4_Click(object sender, System.EventArgs e) {
            Append("4");
        }

        private void btn5_Click(object sender, System.EventArgs e) {
            Append("5");
        }

        private void btn6_Click(object sender, System.EventArgs e) {
            Append("6");
        }

        private void btn7_Click(object sender, System.EventArgs e) {
            Append("7");
        }

        private void btn8_Click(object sender, System.EventArgs e) {
            Append("8");
        }

        private void btn9_Click(object sender, System.EventArgs e) {
            Append("9");
        }

        private void btnA_Click(object sender, System.EventArgs e) {
            Append("+");
        }

        private void btnS_Click(object sender, System.EventArgs e) {
            Append("-");
        }

        private void btnM_Click(object sender, System.EventArgs e) {
            Append("*");
        }

        private void btnD_Click(object sender, System.EventArgs e) {
            Append("/");
        }

        private void btnE_Click(object sender, System.EventArgs e) {
            Calc();
        }

        private void btnP_Click(object sender, System.EventArgs e) {
            Append(",");
        }

        private void btnB_Click(object sender, System.EventArgs e) {
            Back();
        }

        private void btnC_Click(object sender, System.EventArgs e) {
            Clear();
        }

        private void btnI_Click(object sender, System.EventArgs e) {
            Paste();
        }

        private void Clear() {
            txt.Text = "";
            txt.Focus();
        }

        private void Back() {
            if (txt.Text.Length > 0)
                txt.Text = txt.Text.Substring(0, txt.Text.Length - 1);
            txt.Focus();
            txt.Select(txt.Text.Length, 0);
        }

        private void Paste() {
            if (Context.LastTextBox == null)
                return;
            // Sends the current text, evaluated or not, into the last focused field of the
            // terminal.
            Context.LastTextBox.Text = txt.Text;
        }

        private void Append(string digit) {
            txt.Text = txt.Text + digit;
            txt.Focus();
            txt.Select(txt.Text.Length, 0);
        }

        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                return;
            // Return is marked handled so Enter evaluates the expression instead of reaching the
            // form.
            e.Handled = true;
            Calc();
        }

        private void Calc() {
            try {
                System.Decimal num = new CalcEngine().Run(txt.Text);
                // The result is formatted with the invariant culture, so it uses '.' which the
                // tokenizer accepts again for chained calculations.
                txt.Text = num.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
                txt.Focus();
                txt.Select(txt.Text.Length, 0);
            } catch (CalcException ex) {
                txt.Focus();
                // An error span is selected only when it fits the text; Pos -1 from empty input
                // selects everything instead.
                if (ex.Pos >= 0 && ex.Len <= txt.Text.Length)
                    txt.Select(ex.Pos, ex.Len);
                else
                    txt.Select(0, txt.Text.Length);
            }
        }
    }
}
namespace Dorvetec.Terminal.BuiltIn {
    public class InfoBarWidget : Widget {
        private int infoStage;
        private float prevBatteryLevel;
        private float batteryLevel;
        private float prevSignalLevel;
        private float signalLevel;
        private APInfo ap;
        private WLANInfo wi;
        private LFont font;

        /// <summary>
        /// The width here is only a starting size; the text is centred on ActualWidth, whatever
        /// size the control is given.
        /// </summary>
        protected internal override int Width {
            get {
                return 1;
            }
        }

        protected internal override int Height {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Order {
            get {
                return 0;
            }
        }

        protected internal override int SubOrder {
            get {
                return -10;
            }
        }

        protected override System.TimeSpan AutoUpdate {
            get {
                return new System.TimeSpan(0, 0, 1);
            }
        }

        protected override bool UseEQ {
            get {
                return false;
            }
        }

        public InfoBarWidget() {
            infoStage = 0;
            prevBatteryLevel = 1f;
            batteryLevel = 1f;
            prevSignalLevel = 1f;
            signalLevel = 1f;
        }

        protected override void OnInit() {
            base.OnInit();
            font = new LFont((int)(8f * Scale), false);
        }

        protected internal override void OnClick() {
            ++infoStage;
            // Clicking cycles through seven views, 0 to 6, wrapping back to the clock.
            if (infoStage > 6)
                infoStage = 0;
            Invalidate();
        }

        protected internal override void OnPaint(LGraphics lg) {
            string text = "";
            if (infoStage == 0)
                text = System.DateTime.Now.ToString("H:mm:ss");
            if (infoStage == 1)
                text = System.DateTime.Now.ToString("yyyy-MM-dd");
            if (infoStage == 2)
                text = "SRV: " + (Context.State == State.Idle ? Context.Network.Server.ToString() : "offline");
            if (infoStage == 3)
                text = "IP: " + (wi != null ? wi.ip : "offline");
            if (infoStage == 4)
                text = "AP: " + (ap != null ? ap.bssid + ", " + ap.rssi + " dBm" : "offline");
            if (infoStage == 5)
                text = "BT: " + (int)(batteryLevel * 100f) + "%";
            if (infoStage == 6)
                text = "RTT: " + ((object)Dorvetec.Terminal.Protocol.Session.LastReqDelay).ToString() + " ms";
            int textWidth, textHeight;
            lg.MeasureString(text, font, out textWidth, out textHeight);
            lg.DrawString(text, font, LColor.Black, (ActualWidth - textWidth) / 2, (ActualHeight - textHeight) / 2);
        }

        protected override void OnTick() {
            bool flag = false;
            batteryLevel = InfoScreen.GetBattery();
            if ((double)prevBatteryLevel != (double)batteryLevel) {
                prevBatteryLevel = batteryLevel;
                flag = true;
            }
            // iphlpapi exists on Windows only: elsewhere the clock still ticks, without adapter info.
            WLANInfo[] adapters = null;
            try { adapters = WZC.GetAdapters(); } catch (System.DllNotFoundException) { } catch (System.EntryPointNotFoundException) { }
            // With no adapter the last adapter and AP info are kept, so the IP and AP views can
            // show stale values.
            if (adapters != null && adapters.Length > 0) {
                wi = adapters[0];
                ap = WZC.GetAP(wi);
            }
            if ((double)prevSignalLevel != (double)signalLevel) {
                prevSignalLevel = signalLevel;
                flag = true;
            }
            // The clock view changes every second, so it is repainted on every tick even when
            // nothing else moved.
            if (infoStage == 0)
                flag = true;
            if (!flag)
                return;
            Invalidate();
        }
    }
}
namespace Dorvetec.Terminal.BuiltIn {
    public class SignalWidget : Widget {
        private float prevSignalLevel;
        private float signalLevel;

        protected internal override int Width {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Height {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Order {
            get {
                return -5;
            }
        }

        protected override System.TimeSpan AutoUpdate {
            get {
                return new System.TimeSpan(0, 0, 10);
            }
        }

        public SignalWidget() {
            prevSignalLevel = 1f;
            signalLevel = 1f;
        }

        protected internal override void OnPaint(LGraphics lg) {
            int num1 = 4;
            int num2 = ActualWidth / num1;
            // Each bar is 90% of its slot width, leaving a gap between bars.
            int num3 = (int)(num2 * 0.9);
            int num4 = ActualHeight - 1;
            for (int index = 0; index < num1; ++index) {
                // Bar i is drawn dark once the level reaches (i+1)/4, so a full level darkens all
                // four bars.
                bool flag = (double)signalLevel >= 1.0 * (double)(index + 1) / (double)num1;
                int num6 = num4 * (index + 1) / num1;
                lg.FillRectangle(flag ? LColor.Black : LColor.Gray, num2 * index, num4 - num6, num3, num6);
            }
        }

        protected override void OnTick() {
            WLANInfo[] adapters = WZC.GetAdapters();
            // With no adapter or no AP, the last level is kept rather than reset.
            if (adapters.Length > 0) {
                APInfo ap = WZC.GetAP(adapters[0]);
                if (ap != null) {
                    // Maps RSSI linearly to 0..1 over -100 to -40 dBm: -70 dBm gives 30/60 = 0.5,
                    // two of four bars. Values beyond that range are clamped.
                    signalLevel = (float)(100 + ap.rssi) / 60f;
                    if ((double)signalLevel < 0.0)
                        signalLevel = 0f;
                    if ((double)signalLevel > 1.0)
                        signalLevel = 1f;
                }
            }
            if ((double)prevSignalLevel == (double)signalLevel)
                return;
            prevSignalLevel = signalLevel;
            Invalidate();
        }
    }
}
namespace Dorvetec.Terminal {
    internal abstract class InternalLocale {
        /// <summary>
        /// The locale is fixed when the type is first used and no setter is shown, so every string
        /// comes from the pl_PL implementation.
        /// </summary>
        private static InternalLocale current = (InternalLocale)new pl_PL();

        public static InternalLocale Current {
            get {
                return current;
            }
        }

        public abstract string Connect {
            get;
        }

        public abstract string Work_Offline {
            get;
        }

        public abstract string Enter_Server {
            get;
        }

        public abstract string Title {
            get;
        }

        public abstract string InvalidIP {
            get;
        }

        public abstract string Connecting {
            get;
        }

        public abstract string Working_Offline {
            get;
        }

        public abstract string Connected_To {
            get;
        }

        public abstract string Updating {
            get;
        }

        public abstract string Update_Unavailable {
            get;
        }

        public abstract string Update_Saving {
            get;
        }

        public abstract string Updated {
            get;
        }

        public abstract string Loading_Main {
            get;
        }

        public abstract string Missing_Offline {
            get;
        }

        public abstract string Missing_Online {
            get;
        }

        public abstract string Invalid_Script {
            get;
        }

        public abstract string Loading_Script {
            get;
        }

        public abstract string Info_Server {
            get;
        }

        public abstract string Info_Time {
            get;
        }

        public abstract string Info_Dir {
            get;
        }

        public abstract string Info_Received {
            get;
        }

        public abstract string Info_Sent {
            get;
        }

        public abstract string Info_LRTT {
            get;
        }

        public abstract string Info_ARTT {
            get;
        }

        public abstract string Info_Retransmission {
            get;
        }

        public abstract string Info_Battery {
            get;
        }

        public abstract string Info_Mains {
            get;
        }

        public abstract string Info_Memory {
            get;
        }

        public abstract string Info_Cache {
            get;
        }

        public abstract string Error_Title {
            get;
        }

        public abstract string Error {
            get;
        }

        public abstract string Menu_Close {
            get;
        }

        public abstract string Menu_Keyboard {
            get;
        }

        public abstract string Menu_SIP {
            get;
        }

        public abstract string Menu_Info {
            get;
        }

        public abstract string State_Idle {
            get;
        }

        public abstract string State_Busy {
            get;
        }

        public abstract string State_Network_req {
            get;
        }

        public abstract string State_Network_resp {
            get;
        }

        public abstract string State_Network_disc {
            get;
        }

        public abstract string State_Network_disc_tcp {
            get;
        }

        protected InternalLocale() {
        }
    }
}
