using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Dorvetec.Print;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
    public partial class KartaSrodka
    {
        private IContainer components = null;

        private TextField textField14;
        private TextField textField11;
        protected TextField textField12;
        private TextField textField13;
        private TextField textField10;
        private TextField textField8;
        private TextField textField9;
        private TextField fldData;
        private TextField textField7;
        private TextField textField5;
        private TextField textField4;
        private TextField textField3;
        private TextField textField2;
        private TextField textField1;
        private TextField textField15;
        private TextField textField18;
        private TextField textField19;
        private TextField textField21;
        protected TextField textField16;
        private TextField textField17;
        private TextField textField23;
        private TextField textField22;
        private TextField textField20;
        private TextField textField24;
        private TextField textField25;
        private TextField textField26;
        private TextField textField36;
        private TextField textField35;
        private TextField fldSumaOdpisow;
        private TextField fldOdpis;
        private TextField textField34;
        private TextField textField30;
        private TextField textField29;
        private TextField textField27;
        private TextField textField38;
        protected TextField textField37;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textField1 = new TextField();
            this.textField2 = new TextField();
            this.textField3 = new TextField();
            this.textField4 = new TextField();
            this.textField5 = new TextField();
            this.fldData = new TextField();
            this.textField7 = new TextField();
            this.textField9 = new TextField();
            this.textField8 = new TextField();
            this.textField10 = new TextField();
            this.textField11 = new TextField();
            this.textField12 = new TextField();
            this.textField13 = new TextField();
            this.textField14 = new TextField();
            this.textField15 = new TextField();
            this.textField16 = new TextField();
            this.textField17 = new TextField();
            this.textField19 = new TextField();
            this.textField21 = new TextField();
            this.textField18 = new TextField();
            this.textField20 = new TextField();
            this.textField22 = new TextField();
            this.textField23 = new TextField();
            this.textField24 = new TextField();
            this.textField25 = new TextField();
            this.textField26 = new TextField();
            this.textField27 = new TextField();
            this.textField29 = new TextField();
            this.textField30 = new TextField();
            this.fldSumaOdpisow = new TextField();
            this.fldOdpis = new TextField();
            this.textField34 = new TextField();
            this.textField35 = new TextField();
            this.textField36 = new TextField();
            this.textField37 = new TextField();
            this.textField38 = new TextField();
            this.dataRow.SuspendLayout();
            ((ISupportInitialize)(this.sourceHeader)).BeginInit();
            ((ISupportInitialize)(this.sourceRow)).BeginInit();
            this.SuspendLayout();
            // 
            // printHeader
            // 
            this.printHeader.Location = new Point(0, 10);
            this.printHeader.Size = new Size(745, 10);
            this.printHeader.SectionBound += new SectionBoundEvent(this.printHeader_SectionBound);
            // 
            // pageHeader
            // 
            this.pageHeader.AutoShrink = true;
            this.pageHeader.Size = new Size(745, 10);
            this.pageHeader.SectionBound += new SectionBoundEvent(this.pageHeader_SectionBound);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Location = new Point(0, 20);
            this.tableHeader.Size = new Size(745, 10);
            this.tableHeader.SectionBound += new SectionBoundEvent(this.tableHeader_SectionBound);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.textField38);
            this.dataRow.Controls.Add(this.textField37);
            this.dataRow.Controls.Add(this.textField36);
            this.dataRow.Controls.Add(this.textField35);
            this.dataRow.Controls.Add(this.fldSumaOdpisow);
            this.dataRow.Controls.Add(this.fldOdpis);
            this.dataRow.Controls.Add(this.textField34);
            this.dataRow.Controls.Add(this.textField30);
            this.dataRow.Controls.Add(this.textField29);
            this.dataRow.Controls.Add(this.textField27);
            this.dataRow.Controls.Add(this.textField24);
            this.dataRow.Controls.Add(this.textField25);
            this.dataRow.Controls.Add(this.textField26);
            this.dataRow.Controls.Add(this.textField23);
            this.dataRow.Controls.Add(this.textField22);
            this.dataRow.Controls.Add(this.textField20);
            this.dataRow.Controls.Add(this.textField18);
            this.dataRow.Controls.Add(this.textField19);
            this.dataRow.Controls.Add(this.textField21);
            this.dataRow.Controls.Add(this.textField16);
            this.dataRow.Controls.Add(this.textField17);
            this.dataRow.Controls.Add(this.textField15);
            this.dataRow.Controls.Add(this.textField14);
            this.dataRow.Controls.Add(this.textField11);
            this.dataRow.Controls.Add(this.textField12);
            this.dataRow.Controls.Add(this.textField13);
            this.dataRow.Controls.Add(this.textField10);
            this.dataRow.Controls.Add(this.textField8);
            this.dataRow.Controls.Add(this.textField9);
            this.dataRow.Controls.Add(this.fldData);
            this.dataRow.Controls.Add(this.textField7);
            this.dataRow.Controls.Add(this.textField5);
            this.dataRow.Controls.Add(this.textField4);
            this.dataRow.Controls.Add(this.textField3);
            this.dataRow.Controls.Add(this.textField2);
            this.dataRow.Controls.Add(this.textField1);
            this.dataRow.Location = new Point(0, 30);
            this.dataRow.Size = new Size(745, 622);
            this.dataRow.SectionBound += new SectionBoundEvent(this.dataRow_SectionBound);
            // 
            // tableFooter
            // 
            this.tableFooter.Location = new Point(0, 652);
            this.tableFooter.Size = new Size(745, 10);
            // 
            // printFooter
            // 
            this.printFooter.Location = new Point(0, 662);
            this.printFooter.Size = new Size(745, 10);
            // 
            // pageFooter
            // 
            this.pageFooter.AutoShrink = true;
            this.pageFooter.Location = new Point(0, 672);
            this.pageFooter.Size = new Size(745, 10);
            // 
            // sourceRow
            // 
            this.sourceRow.DataSource = typeof(SrodekTrwaly);
            // 
            // textField1
            // 
            this.textField1.Alignment = ContentAlignment.BottomCenter;
            this.textField1.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField1.BackColor = Color.Transparent;
            this.textField1.BorderBottomColor = Color.Black;
            this.textField1.BorderLeftColor = Color.Black;
            this.textField1.BorderLeftWidth = 1;
            this.textField1.BorderRightColor = Color.Black;
            this.textField1.BorderTopColor = Color.Black;
            this.textField1.BorderTopWidth = 1;
            this.textField1.Content = "(pieczęć zakładu)";
            this.textField1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.textField1.Format = null;
            this.textField1.Location = new Point(41, 30);
            this.textField1.Margin = new Padding(0);
            this.textField1.ShrinkWhenHidden = false;
            this.textField1.Size = new Size(225, 81);
            this.textField1.TabIndex = 35;
            // 
            // textField2
            // 
            this.textField2.Alignment = ContentAlignment.MiddleCenter;
            this.textField2.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField2.BackColor = Color.Transparent;
            this.textField2.BorderBottomColor = Color.Black;
            this.textField2.BorderLeftColor = Color.Black;
            this.textField2.BorderLeftWidth = 1;
            this.textField2.BorderRightColor = Color.Black;
            this.textField2.BorderTopColor = Color.Black;
            this.textField2.BorderTopWidth = 1;
            this.textField2.Content = "KARTA ŚRODKA TRWAŁEGO";
            this.textField2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField2.Format = null;
            this.textField2.Location = new Point(266, 30);
            this.textField2.Margin = new Padding(0);
            this.textField2.ShrinkWhenHidden = false;
            this.textField2.Size = new Size(355, 34);
            this.textField2.TabIndex = 34;
            // 
            // textField3
            // 
            this.textField3.Alignment = ContentAlignment.MiddleCenter;
            this.textField3.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField3.BackColor = Color.LightGray;
            this.textField3.BorderBottomColor = Color.Black;
            this.textField3.BorderLeftColor = Color.Black;
            this.textField3.BorderLeftWidth = 1;
            this.textField3.BorderRightColor = Color.Black;
            this.textField3.BorderRightWidth = 1;
            this.textField3.BorderTopColor = Color.Black;
            this.textField3.BorderTopWidth = 1;
            this.textField3.Content = "KS";
            this.textField3.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField3.Format = null;
            this.textField3.Location = new Point(621, 30);
            this.textField3.Margin = new Padding(0);
            this.textField3.ShrinkWhenHidden = false;
            this.textField3.Size = new Size(95, 81);
            this.textField3.TabIndex = 33;
            // 
            // textField4
            // 
            this.textField4.Alignment = ContentAlignment.MiddleCenter;
            this.textField4.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField4.BackColor = Color.Gainsboro;
            this.textField4.BorderBottomColor = Color.Black;
            this.textField4.BorderLeftColor = Color.Black;
            this.textField4.BorderLeftWidth = 1;
            this.textField4.BorderRightColor = Color.Black;
            this.textField4.BorderTopColor = Color.Black;
            this.textField4.BorderTopWidth = 1;
            this.textField4.Content = "Nr środka";
            this.textField4.Format = null;
            this.textField4.Location = new Point(266, 64);
            this.textField4.Margin = new Padding(0);
            this.textField4.ShrinkWhenHidden = false;
            this.textField4.Size = new Size(227, 16);
            this.textField4.TabIndex = 32;
            // 
            // textField5
            // 
            this.textField5.Alignment = ContentAlignment.MiddleCenter;
            this.textField5.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField5.BackColor = Color.Gainsboro;
            this.textField5.BorderBottomColor = Color.Black;
            this.textField5.BorderLeftColor = Color.Black;
            this.textField5.BorderLeftWidth = 1;
            this.textField5.BorderRightColor = Color.Black;
            this.textField5.BorderTopColor = Color.Black;
            this.textField5.BorderTopWidth = 1;
            this.textField5.Content = "Data przyjęcia";
            this.textField5.Format = null;
            this.textField5.Location = new Point(493, 64);
            this.textField5.Margin = new Padding(0);
            this.textField5.ShrinkWhenHidden = false;
            this.textField5.Size = new Size(128, 16);
            this.textField5.TabIndex = 31;
            // 
            // fldData
            // 
            this.fldData.Alignment = ContentAlignment.MiddleCenter;
            this.fldData.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.fldData.BackColor = Color.Transparent;
            this.fldData.BorderBottomColor = Color.Black;
            this.fldData.BorderLeftColor = Color.Black;
            this.fldData.BorderLeftWidth = 1;
            this.fldData.BorderRightColor = Color.Black;
            this.fldData.BorderTopColor = Color.Black;
            this.fldData.BorderTopWidth = 1;
            this.fldData.Content = "";
            this.fldData.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.fldData.Format = null;
            this.fldData.Location = new Point(493, 80);
            this.fldData.Margin = new Padding(0);
            this.fldData.ShrinkWhenHidden = false;
            this.fldData.Size = new Size(128, 31);
            this.fldData.TabIndex = 29;
            this.fldData.GetValue += new GetValueEvent(this.fldData_GetValue);
            // 
            // textField7
            // 
            this.textField7.Alignment = ContentAlignment.MiddleCenter;
            this.textField7.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField7.BackColor = Color.Transparent;
            this.textField7.BorderBottomColor = Color.Black;
            this.textField7.BorderLeftColor = Color.Black;
            this.textField7.BorderLeftWidth = 1;
            this.textField7.BorderRightColor = Color.Black;
            this.textField7.BorderTopColor = Color.Black;
            this.textField7.BorderTopWidth = 1;
            this.textField7.Content = "";
            this.textField7.DataBindings.Add(new Binding("Content", this.sourceRow, "Kod", true));
            this.textField7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField7.Format = null;
            this.textField7.Location = new Point(266, 80);
            this.textField7.Margin = new Padding(0);
            this.textField7.ShrinkWhenHidden = false;
            this.textField7.Size = new Size(227, 31);
            this.textField7.TabIndex = 30;
            // 
            // textField9
            // 
            this.textField9.Alignment = ContentAlignment.MiddleCenter;
            this.textField9.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField9.BackColor = Color.Gainsboro;
            this.textField9.BorderBottomColor = Color.Black;
            this.textField9.BorderLeftColor = Color.Black;
            this.textField9.BorderLeftWidth = 1;
            this.textField9.BorderRightColor = Color.Black;
            this.textField9.BorderTopColor = Color.Black;
            this.textField9.BorderTopWidth = 1;
            this.textField9.Content = "Nazwa";
            this.textField9.Format = null;
            this.textField9.Location = new Point(41, 111);
            this.textField9.Margin = new Padding(0);
            this.textField9.ShrinkWhenHidden = false;
            this.textField9.Size = new Size(329, 16);
            this.textField9.TabIndex = 28;
            // 
            // textField8
            // 
            this.textField8.Alignment = ContentAlignment.MiddleCenter;
            this.textField8.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField8.BackColor = Color.Gainsboro;
            this.textField8.BorderBottomColor = Color.Black;
            this.textField8.BorderLeftColor = Color.Black;
            this.textField8.BorderLeftWidth = 1;
            this.textField8.BorderRightColor = Color.Black;
            this.textField8.BorderTopColor = Color.Black;
            this.textField8.BorderTopWidth = 1;
            this.textField8.Content = "Nr ewidencyjny";
            this.textField8.Format = null;
            this.textField8.Location = new Point(370, 111);
            this.textField8.Margin = new Padding(0);
            this.textField8.ShrinkWhenHidden = false;
            this.textField8.Size = new Size(251, 16);
            this.textField8.TabIndex = 27;
            // 
            // textField10
            // 
            this.textField10.Alignment = ContentAlignment.MiddleCenter;
            this.textField10.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField10.BackColor = Color.Gainsboro;
            this.textField10.BorderBottomColor = Color.Black;
            this.textField10.BorderLeftColor = Color.Black;
            this.textField10.BorderLeftWidth = 1;
            this.textField10.BorderRightColor = Color.Black;
            this.textField10.BorderRightWidth = 1;
            this.textField10.BorderTopColor = Color.Black;
            this.textField10.BorderTopWidth = 1;
            this.textField10.Content = "Symbol KŚT";
            this.textField10.Format = null;
            this.textField10.Location = new Point(621, 111);
            this.textField10.Margin = new Padding(0);
            this.textField10.ShrinkWhenHidden = false;
            this.textField10.Size = new Size(95, 16);
            this.textField10.TabIndex = 26;
            // 
            // textField11
            // 
            this.textField11.Alignment = ContentAlignment.MiddleCenter;
            this.textField11.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField11.BackColor = Color.Transparent;
            this.textField11.BorderBottomColor = Color.Black;
            this.textField11.BorderLeftColor = Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = Color.Black;
            this.textField11.BorderRightWidth = 1;
            this.textField11.BorderTopColor = Color.Black;
            this.textField11.BorderTopWidth = 1;
            this.textField11.Content = "";
            this.textField11.DataBindings.Add(new Binding("Content", this.sourceRow, "KST", true));
            this.textField11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField11.Format = null;
            this.textField11.Location = new Point(621, 127);
            this.textField11.Margin = new Padding(0);
            this.textField11.ShrinkWhenHidden = false;
            this.textField11.Size = new Size(95, 50);
            this.textField11.TabIndex = 23;
            // 
            // textField12
            // 
            this.textField12.Alignment = ContentAlignment.MiddleCenter;
            this.textField12.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField12.BackColor = Color.Transparent;
            this.textField12.BorderBottomColor = Color.Black;
            this.textField12.BorderLeftColor = Color.Black;
            this.textField12.BorderLeftWidth = 1;
            this.textField12.BorderRightColor = Color.Black;
            this.textField12.BorderTopColor = Color.Black;
            this.textField12.BorderTopWidth = 1;
            this.textField12.Content = "";
            this.textField12.DataBindings.Add(new Binding("Content", this.sourceRow, "Kod", true));
            this.textField12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField12.Format = null;
            this.textField12.Location = new Point(370, 127);
            this.textField12.Margin = new Padding(0);
            this.textField12.ShrinkWhenHidden = false;
            this.textField12.Size = new Size(251, 50);
            this.textField12.TabIndex = 24;
            // 
            // textField13
            // 
            this.textField13.Alignment = ContentAlignment.MiddleCenter;
            this.textField13.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField13.BackColor = Color.Transparent;
            this.textField13.BorderBottomColor = Color.Black;
            this.textField13.BorderLeftColor = Color.Black;
            this.textField13.BorderLeftWidth = 1;
            this.textField13.BorderRightColor = Color.Black;
            this.textField13.BorderTopColor = Color.Black;
            this.textField13.BorderTopWidth = 1;
            this.textField13.Content = "";
            this.textField13.DataBindings.Add(new Binding("Content", this.sourceRow, "Nazwa", true));
            this.textField13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField13.Format = null;
            this.textField13.Location = new Point(41, 127);
            this.textField13.Margin = new Padding(0);
            this.textField13.ShrinkWhenHidden = false;
            this.textField13.Size = new Size(329, 50);
            this.textField13.TabIndex = 25;
            // 
            // textField14
            // 
            this.textField14.Alignment = ContentAlignment.MiddleCenter;
            this.textField14.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField14.BackColor = Color.Gainsboro;
            this.textField14.BorderBottomColor = Color.Black;
            this.textField14.BorderLeftColor = Color.Black;
            this.textField14.BorderLeftWidth = 1;
            this.textField14.BorderRightColor = Color.Black;
            this.textField14.BorderTopColor = Color.Black;
            this.textField14.BorderTopWidth = 1;
            this.textField14.Content = "Lokalizacja";
            this.textField14.Format = null;
            this.textField14.Location = new Point(41, 177);
            this.textField14.Margin = new Padding(0);
            this.textField14.ShrinkWhenHidden = false;
            this.textField14.Size = new Size(329, 16);
            this.textField14.TabIndex = 22;
            // 
            // textField15
            // 
            this.textField15.Alignment = ContentAlignment.MiddleCenter;
            this.textField15.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField15.BackColor = Color.Gainsboro;
            this.textField15.BorderBottomColor = Color.Black;
            this.textField15.BorderLeftColor = Color.Black;
            this.textField15.BorderLeftWidth = 1;
            this.textField15.BorderRightColor = Color.Black;
            this.textField15.BorderRightWidth = 1;
            this.textField15.BorderTopColor = Color.Black;
            this.textField15.BorderTopWidth = 1;
            this.textField15.Content = "Osoba odpowiedzialna";
            this.textField15.Format = null;
            this.textField15.Location = new Point(370, 177);
            this.textField15.Margin = new Padding(0);
            this.textField15.ShrinkWhenHidden = false;
            this.textField15.Size = new Size(346, 16);
            this.textField15.TabIndex = 21;
            // 
            // textField16
            // 
            this.textField16.Alignment = ContentAlignment.MiddleCenter;
            this.textField16.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField16.BackColor = Color.Transparent;
            this.textField16.BorderBottomColor = Color.Black;
            this.textField16.BorderLeftColor = Color.Black;
            this.textField16.BorderLeftWidth = 1;
            this.textField16.BorderRightColor = Color.Black;
            this.textField16.BorderRightWidth = 1;
            this.textField16.BorderTopColor = Color.Black;
            this.textField16.BorderTopWidth = 1;
            this.textField16.Content = "";
            this.textField16.DataBindings.Add(new Binding("Content", this.sourceRow, "Wlasne4", true));
            this.textField16.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField16.Format = null;
            this.textField16.Location = new Point(370, 193);
            this.textField16.Margin = new Padding(0);
            this.textField16.ShrinkWhenHidden = false;
            this.textField16.Size = new Size(346, 50);
            this.textField16.TabIndex = 19;
            // 
            // textField17
            // 
            this.textField17.Alignment = ContentAlignment.MiddleCenter;
            this.textField17.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField17.BackColor = Color.Transparent;
            this.textField17.BorderBottomColor = Color.Black;
            this.textField17.BorderLeftColor = Color.Black;
            this.textField17.BorderLeftWidth = 1;
            this.textField17.BorderRightColor = Color.Black;
            this.textField17.BorderTopColor = Color.Black;
            this.textField17.BorderTopWidth = 1;
            this.textField17.Content = "";
            this.textField17.DataBindings.Add(new Binding("Content", this.sourceRow, "Lokalizacja_Nazwa", true));
            this.textField17.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField17.Format = null;
            this.textField17.Location = new Point(41, 193);
            this.textField17.Margin = new Padding(0);
            this.textField17.ShrinkWhenHidden = false;
            this.textField17.Size = new Size(329, 50);
            this.textField17.TabIndex = 20;
            // 
            // textField19
            // 
            this.textField19.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField19.BackColor = Color.Transparent;
            this.textField19.BorderBottomColor = Color.Black;
            this.textField19.BorderLeftColor = Color.Black;
            this.textField19.BorderLeftWidth = 1;
            this.textField19.BorderRightColor = Color.Black;
            this.textField19.BorderRightWidth = 1;
            this.textField19.BorderTopColor = Color.Black;
            this.textField19.BorderTopWidth = 1;
            this.textField19.Content = "";
            this.textField19.DataBindings.Add(new Binding("Content", this.sourceRow, "Opis", true));
            this.textField19.Format = null;
            this.textField19.Location = new Point(41, 259);
            this.textField19.Margin = new Padding(0);
            this.textField19.ShrinkWhenHidden = false;
            this.textField19.Size = new Size(675, 43);
            this.textField19.TabIndex = 17;
            // 
            // textField21
            // 
            this.textField21.Alignment = ContentAlignment.MiddleCenter;
            this.textField21.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField21.BackColor = Color.Gainsboro;
            this.textField21.BorderBottomColor = Color.Black;
            this.textField21.BorderLeftColor = Color.Black;
            this.textField21.BorderLeftWidth = 1;
            this.textField21.BorderRightColor = Color.Black;
            this.textField21.BorderRightWidth = 1;
            this.textField21.BorderTopColor = Color.Black;
            this.textField21.BorderTopWidth = 1;
            this.textField21.Content = "Opis";
            this.textField21.Format = null;
            this.textField21.Location = new Point(41, 243);
            this.textField21.Margin = new Padding(0);
            this.textField21.ShrinkWhenHidden = false;
            this.textField21.Size = new Size(675, 16);
            this.textField21.TabIndex = 18;
            // 
            // textField18
            // 
            this.textField18.Alignment = ContentAlignment.MiddleCenter;
            this.textField18.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField18.BackColor = Color.LightGray;
            this.textField18.BorderBottomColor = Color.Black;
            this.textField18.BorderLeftColor = Color.Black;
            this.textField18.BorderLeftWidth = 1;
            this.textField18.BorderRightColor = Color.Black;
            this.textField18.BorderRightWidth = 1;
            this.textField18.BorderTopColor = Color.Black;
            this.textField18.BorderTopWidth = 1;
            this.textField18.Content = "Amortyzacja";
            this.textField18.Format = null;
            this.textField18.Location = new Point(41, 302);
            this.textField18.Margin = new Padding(0);
            this.textField18.ShrinkWhenHidden = false;
            this.textField18.Size = new Size(675, 16);
            this.textField18.TabIndex = 16;
            // 
            // textField20
            // 
            this.textField20.Alignment = ContentAlignment.MiddleCenter;
            this.textField20.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField20.BackColor = Color.Gainsboro;
            this.textField20.BorderBottomColor = Color.Black;
            this.textField20.BorderLeftColor = Color.Black;
            this.textField20.BorderLeftWidth = 1;
            this.textField20.BorderRightColor = Color.Black;
            this.textField20.BorderTopColor = Color.Black;
            this.textField20.BorderTopWidth = 1;
            this.textField20.Content = "Stawka %";
            this.textField20.Format = null;
            this.textField20.Location = new Point(41, 318);
            this.textField20.Margin = new Padding(0);
            this.textField20.ShrinkWhenHidden = false;
            this.textField20.Size = new Size(225, 16);
            this.textField20.TabIndex = 15;
            // 
            // textField22
            // 
            this.textField22.Alignment = ContentAlignment.MiddleCenter;
            this.textField22.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField22.BackColor = Color.Gainsboro;
            this.textField22.BorderBottomColor = Color.Black;
            this.textField22.BorderLeftColor = Color.Black;
            this.textField22.BorderLeftWidth = 1;
            this.textField22.BorderRightColor = Color.Black;
            this.textField22.BorderTopColor = Color.Black;
            this.textField22.BorderTopWidth = 1;
            this.textField22.Content = "Metoda";
            this.textField22.Format = null;
            this.textField22.Location = new Point(266, 318);
            this.textField22.Margin = new Padding(0);
            this.textField22.ShrinkWhenHidden = false;
            this.textField22.Size = new Size(227, 16);
            this.textField22.TabIndex = 14;
            // 
            // textField23
            // 
            this.textField23.Alignment = ContentAlignment.MiddleCenter;
            this.textField23.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField23.BackColor = Color.Gainsboro;
            this.textField23.BorderBottomColor = Color.Black;
            this.textField23.BorderLeftColor = Color.Black;
            this.textField23.BorderLeftWidth = 1;
            this.textField23.BorderRightColor = Color.Black;
            this.textField23.BorderRightWidth = 1;
            this.textField23.BorderTopColor = Color.Black;
            this.textField23.BorderTopWidth = 1;
            this.textField23.Content = "Współczynnik";
            this.textField23.Format = null;
            this.textField23.Location = new Point(493, 318);
            this.textField23.Margin = new Padding(0);
            this.textField23.ShrinkWhenHidden = false;
            this.textField23.Size = new Size(223, 16);
            this.textField23.TabIndex = 13;
            // 
            // textField24
            // 
            this.textField24.Alignment = ContentAlignment.MiddleCenter;
            this.textField24.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField24.BackColor = Color.Transparent;
            this.textField24.BorderBottomColor = Color.Black;
            this.textField24.BorderLeftColor = Color.Black;
            this.textField24.BorderLeftWidth = 1;
            this.textField24.BorderRightColor = Color.Black;
            this.textField24.BorderRightWidth = 1;
            this.textField24.BorderTopColor = Color.Black;
            this.textField24.BorderTopWidth = 1;
            this.textField24.Content = "";
            this.textField24.DataBindings.Add(new Binding("Content", this.sourceRow, "Mnoznik", true));
            this.textField24.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField24.Format = "#0.00";
            this.textField24.Location = new Point(493, 334);
            this.textField24.Margin = new Padding(0);
            this.textField24.ShrinkWhenHidden = false;
            this.textField24.Size = new Size(223, 48);
            this.textField24.TabIndex = 10;
            // 
            // textField25
            // 
            this.textField25.Alignment = ContentAlignment.MiddleCenter;
            this.textField25.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField25.BackColor = Color.Transparent;
            this.textField25.BorderBottomColor = Color.Black;
            this.textField25.BorderLeftColor = Color.Black;
            this.textField25.BorderLeftWidth = 1;
            this.textField25.BorderRightColor = Color.Black;
            this.textField25.BorderTopColor = Color.Black;
            this.textField25.BorderTopWidth = 1;
            this.textField25.Content = "";
            this.textField25.DataBindings.Add(new Binding("Content", this.sourceRow, "RodzajAmortyzacjiFmt", true));
            this.textField25.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField25.Format = null;
            this.textField25.Location = new Point(266, 334);
            this.textField25.Margin = new Padding(0);
            this.textField25.ShrinkWhenHidden = false;
            this.textField25.Size = new Size(227, 48);
            this.textField25.TabIndex = 11;
            // 
            // textField26
            // 
            this.textField26.Alignment = ContentAlignment.MiddleCenter;
            this.textField26.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField26.BackColor = Color.Transparent;
            this.textField26.BorderBottomColor = Color.Black;
            this.textField26.BorderLeftColor = Color.Black;
            this.textField26.BorderLeftWidth = 1;
            this.textField26.BorderRightColor = Color.Black;
            this.textField26.BorderTopColor = Color.Black;
            this.textField26.BorderTopWidth = 1;
            this.textField26.Content = "";
            this.textField26.DataBindings.Add(new Binding("Content", this.sourceRow, "Stopa", true));
            this.textField26.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField26.Format = null;
            this.textField26.Location = new Point(41, 334);
            this.textField26.Margin = new Padding(0);
            this.textField26.ShrinkWhenHidden = false;
            this.textField26.Size = new Size(225, 48);
            this.textField26.TabIndex = 12;
            // 
            // textField27
            // 
            this.textField27.Alignment = ContentAlignment.MiddleCenter;
            this.textField27.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField27.BackColor = Color.Gainsboro;
            this.textField27.BorderBottomColor = Color.Black;
            this.textField27.BorderLeftColor = Color.Black;
            this.textField27.BorderLeftWidth = 1;
            this.textField27.BorderRightColor = Color.Black;
            this.textField27.BorderTopColor = Color.Black;
            this.textField27.BorderTopWidth = 1;
            this.textField27.Content = "Wartość początkowa";
            this.textField27.Format = null;
            this.textField27.Location = new Point(41, 382);
            this.textField27.Margin = new Padding(0);
            this.textField27.ShrinkWhenHidden = false;
            this.textField27.Size = new Size(225, 16);
            this.textField27.TabIndex = 9;
            // 
            // textField29
            // 
            this.textField29.Alignment = ContentAlignment.MiddleCenter;
            this.textField29.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField29.BackColor = Color.Gainsboro;
            this.textField29.BorderBottomColor = Color.Black;
            this.textField29.BorderLeftColor = Color.Black;
            this.textField29.BorderLeftWidth = 1;
            this.textField29.BorderRightColor = Color.Black;
            this.textField29.BorderTopColor = Color.Black;
            this.textField29.BorderTopWidth = 1;
            this.textField29.Content = "Odpis miesięczny";
            this.textField29.Format = null;
            this.textField29.Location = new Point(266, 382);
            this.textField29.Margin = new Padding(0);
            this.textField29.ShrinkWhenHidden = false;
            this.textField29.Size = new Size(227, 16);
            this.textField29.TabIndex = 8;
            // 
            // textField30
            // 
            this.textField30.Alignment = ContentAlignment.MiddleCenter;
            this.textField30.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField30.BackColor = Color.Gainsboro;
            this.textField30.BorderBottomColor = Color.Black;
            this.textField30.BorderLeftColor = Color.Black;
            this.textField30.BorderLeftWidth = 1;
            this.textField30.BorderRightColor = Color.Black;
            this.textField30.BorderRightWidth = 1;
            this.textField30.BorderTopColor = Color.Black;
            this.textField30.BorderTopWidth = 1;
            this.textField30.Content = "Amortyzacja dotychczasowa";
            this.textField30.Format = null;
            this.textField30.Location = new Point(493, 382);
            this.textField30.Margin = new Padding(0);
            this.textField30.ShrinkWhenHidden = false;
            this.textField30.Size = new Size(223, 16);
            this.textField30.TabIndex = 7;
            // 
            // fldSumaOdpisow
            // 
            this.fldSumaOdpisow.Alignment = ContentAlignment.MiddleCenter;
            this.fldSumaOdpisow.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.fldSumaOdpisow.BackColor = Color.Transparent;
            this.fldSumaOdpisow.BorderBottomColor = Color.Black;
            this.fldSumaOdpisow.BorderLeftColor = Color.Black;
            this.fldSumaOdpisow.BorderLeftWidth = 1;
            this.fldSumaOdpisow.BorderRightColor = Color.Black;
            this.fldSumaOdpisow.BorderRightWidth = 1;
            this.fldSumaOdpisow.BorderTopColor = Color.Black;
            this.fldSumaOdpisow.BorderTopWidth = 1;
            this.fldSumaOdpisow.Content = "";
            this.fldSumaOdpisow.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.fldSumaOdpisow.Format = null;
            this.fldSumaOdpisow.Location = new Point(493, 398);
            this.fldSumaOdpisow.Margin = new Padding(0);
            this.fldSumaOdpisow.ShrinkWhenHidden = false;
            this.fldSumaOdpisow.Size = new Size(223, 51);
            this.fldSumaOdpisow.TabIndex = 4;
            this.fldSumaOdpisow.GetValue += new GetValueEvent(this.fldSumaOdpisow_GetValue);
            // 
            // fldOdpis
            // 
            this.fldOdpis.Alignment = ContentAlignment.MiddleCenter;
            this.fldOdpis.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.fldOdpis.BackColor = Color.Transparent;
            this.fldOdpis.BorderBottomColor = Color.Black;
            this.fldOdpis.BorderLeftColor = Color.Black;
            this.fldOdpis.BorderLeftWidth = 1;
            this.fldOdpis.BorderRightColor = Color.Black;
            this.fldOdpis.BorderTopColor = Color.Black;
            this.fldOdpis.BorderTopWidth = 1;
            this.fldOdpis.Content = "";
            this.fldOdpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.fldOdpis.Format = null;
            this.fldOdpis.Location = new Point(266, 398);
            this.fldOdpis.Margin = new Padding(0);
            this.fldOdpis.ShrinkWhenHidden = false;
            this.fldOdpis.Size = new Size(227, 51);
            this.fldOdpis.TabIndex = 5;
            this.fldOdpis.GetValue += new GetValueEvent(this.fldOdpis_GetValue);
            // 
            // textField34
            // 
            this.textField34.Alignment = ContentAlignment.MiddleCenter;
            this.textField34.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField34.BackColor = Color.Transparent;
            this.textField34.BorderBottomColor = Color.Black;
            this.textField34.BorderLeftColor = Color.Black;
            this.textField34.BorderLeftWidth = 1;
            this.textField34.BorderRightColor = Color.Black;
            this.textField34.BorderTopColor = Color.Black;
            this.textField34.BorderTopWidth = 1;
            this.textField34.Content = "";
            this.textField34.DataBindings.Add(new Binding("Content", this.sourceRow, "Wartosc", true));
            this.textField34.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.textField34.Format = "#,##0.00";
            this.textField34.Location = new Point(41, 398);
            this.textField34.Margin = new Padding(0);
            this.textField34.ShrinkWhenHidden = false;
            this.textField34.Size = new Size(225, 51);
            this.textField34.TabIndex = 6;
            // 
            // textField35
            // 
            this.textField35.Alignment = ContentAlignment.MiddleCenter;
            this.textField35.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField35.BackColor = Color.Gainsboro;
            this.textField35.BorderBottomColor = Color.Black;
            this.textField35.BorderLeftColor = Color.Black;
            this.textField35.BorderLeftWidth = 1;
            this.textField35.BorderRightColor = Color.Black;
            this.textField35.BorderTopColor = Color.Black;
            this.textField35.BorderTopWidth = 1;
            this.textField35.Content = "Dostawca";
            this.textField35.Format = null;
            this.textField35.Location = new Point(41, 449);
            this.textField35.Margin = new Padding(0);
            this.textField35.ShrinkWhenHidden = false;
            this.textField35.Size = new Size(340, 16);
            this.textField35.TabIndex = 3;
            // 
            // textField36
            // 
            this.textField36.Alignment = ContentAlignment.MiddleCenter;
            this.textField36.Attach = AnchorStyles.Top | AnchorStyles.Left;
            this.textField36.BackColor = Color.Gainsboro;
            this.textField36.BorderBottomColor = Color.Black;
            this.textField36.BorderLeftColor = Color.Black;
            this.textField36.BorderLeftWidth = 1;
            this.textField36.BorderRightColor = Color.Black;
            this.textField36.BorderRightWidth = 1;
            this.textField36.BorderTopColor = Color.Black;
            this.textField36.BorderTopWidth = 1;
            this.textField36.Content = "Producent";
            this.textField36.Format = null;
            this.textField36.Location = new Point(381, 449);
            this.textField36.Margin = new Padding(0);
            this.textField36.ShrinkWhenHidden = false;
            this.textField36.Size = new Size(335, 16);
            this.textField36.TabIndex = 2;
            // 
            // textField37
            // 
            this.textField37.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField37.BackColor = Color.Transparent;
            this.textField37.BorderBottomColor = Color.Black;
            this.textField37.BorderBottomWidth = 1;
            this.textField37.BorderLeftColor = Color.Black;
            this.textField37.BorderLeftWidth = 1;
            this.textField37.BorderRightColor = Color.Black;
            this.textField37.BorderTopColor = Color.Black;
            this.textField37.BorderTopWidth = 1;
            this.textField37.Content = "";
            this.textField37.DataBindings.Add(new Binding("Content", this.sourceRow, "Dostawca", true));
            this.textField37.Format = null;
            this.textField37.Location = new Point(41, 465);
            this.textField37.Margin = new Padding(0);
            this.textField37.ShrinkWhenHidden = false;
            this.textField37.Size = new Size(340, 51);
            this.textField37.TabIndex = 1;
            // 
            // textField38
            // 
            this.textField38.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
            this.textField38.BackColor = Color.Transparent;
            this.textField38.BorderBottomColor = Color.Black;
            this.textField38.BorderBottomWidth = 1;
            this.textField38.BorderLeftColor = Color.Black;
            this.textField38.BorderLeftWidth = 1;
            this.textField38.BorderRightColor = Color.Black;
            this.textField38.BorderRightWidth = 1;
            this.textField38.BorderTopColor = Color.Black;
            this.textField38.BorderTopWidth = 1;
            this.textField38.Content = "";
            this.textField38.Format = null;
            this.textField38.Location = new Point(381, 465);
            this.textField38.Margin = new Padding(0);
            this.textField38.ShrinkWhenHidden = false;
            this.textField38.Size = new Size(335, 51);
            this.textField38.TabIndex = 0;
            // 
            // KartaSrodka
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "KartaSrodka";
            this.Size = new Size(745, 682);
            this.dataRow.ResumeLayout(false);
            ((ISupportInitialize)(this.sourceHeader)).EndInit();
            ((ISupportInitialize)(this.sourceRow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
