using Dorvetec.Terminal.UI;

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
            Controls.Add(txt);
            Controls.Add(btn0);
            Controls.Add(btn1);
            Controls.Add(btn2);
            Controls.Add(btn3);
            Controls.Add(btn4);
            Controls.Add(btn5);
            Controls.Add(btn6);
            Controls.Add(btn7);
            Controls.Add(btn8);
            Controls.Add(btn9);
            Controls.Add(btnA);
            Controls.Add(btnS);
            Controls.Add(btnM);
            Controls.Add(btnD);
            Controls.Add(btnE);
            Controls.Add(btnP);
            Controls.Add(btnB);
            Controls.Add(btnC);
            Controls.Add(btnI);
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
                txt.Text = num.ToString(System.Globalization.CultureInfo.InvariantCulture);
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
