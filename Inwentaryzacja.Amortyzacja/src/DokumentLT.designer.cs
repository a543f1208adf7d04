#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;
using System.Collections.Generic;
#endregion

namespace Inwentaryzacja.Amortyzacja {
	public class DokumentLT : Dorvetec.Print.Page {

        #region Domain data

        private ICollection<IRow> rows;

        /// <summary>Sets external data source.</summary>
        public ICollection<IRow> Rows {
            set { rows = value; }
            get { return rows; }
        }

        /// <summary>Returns the external data source.</summary>
        public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent) {
            return rows;
        }

        #endregion

		private System.ComponentModel.IContainer components;
		private Dorvetec.Print.TextField textField2;
		private Dorvetec.Print.TextField fldFirma;
		private Dorvetec.Print.TextField textField3;
		private Dorvetec.Print.TextField textField5;
		private Dorvetec.Print.TextField textField4;
		private Dorvetec.Print.TextField fldDataOT;
		private Dorvetec.Print.TextField fldNumerLT;
		private Dorvetec.Print.TextField textField6;
		private Dorvetec.Print.TextField textField11;
		private Dorvetec.Print.TextField textField10;
		private Dorvetec.Print.TextField textField9;
		private Dorvetec.Print.TextField fldNazwa;
		private Dorvetec.Print.TextField fldNumer;
		private Dorvetec.Print.TextField textField14;
		private Dorvetec.Print.TextField fldDostawca;
		private Dorvetec.Print.TextField textField7;
		private Dorvetec.Print.TextField textField15;
		private Dorvetec.Print.TextField fldKST;
		private Dorvetec.Print.TextField textField17;
		private Dorvetec.Print.TextField textField20;
		private Dorvetec.Print.TextField textField19;
		private Dorvetec.Print.TextField textField27;
		private Dorvetec.Print.TextField fldMPK;
		private Dorvetec.Print.TextField textField8;
		private Dorvetec.Print.TextField fldLokalizacja;
		private Dorvetec.Print.TextField textField12;
		private Dorvetec.Print.TextField fldIlosc;
		private Dorvetec.Print.TextField textField1;
		private Dorvetec.Print.TextField textField16;
		private Dorvetec.Print.TextField textField18;
		private Dorvetec.Print.TextField textField13;
		private Dorvetec.Print.TextField fldAmortyzacja;
		private Dorvetec.Print.TextField textField22;

		public DokumentLT() {
			InitializeComponent();
		}

		private void dataRow_SectionBound(IRow row, IRow parent) {
			SetPageBreak();
		}

        private string fldStopa_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
            SrodekTrwaly s = row as SrodekTrwaly;
            if (s.Stopa != null) {
                return s.Stopa.Value.ToString("00.00") + " %";
            } else {
                return "";
            }
        }

        private string fldMPK_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
            SrodekTrwaly s = row as SrodekTrwaly;
            string str = "";
            if ((RecordBase)s.MPK1 != null) {
                str += ((RecordBase)s.MPK1).ToString() + " (" + s.MPKUdzial1.ToString() + "%) ";
            }
            if ((RecordBase)s.MPK2 != null) {
                str += ", " + ((RecordBase)s.MPK2).ToString() + " (" + s.MPKUdzial2.ToString() + "%) ";
            }
            if ((RecordBase)s.MPK3 != null) {
                str += ", " + ((RecordBase)s.MPK3).ToString() + " (" + s.MPKUdzial3.ToString() + "%) ";
            }
            if ((RecordBase)s.MPK4 != null) {
                str += ", " + ((RecordBase)s.MPK4).ToString() + " (" + s.MPKUdzial4.ToString() + "%) ";
            }
            if ((RecordBase)s.MPK5 != null) {
                str += ", " + ((RecordBase)s.MPK5).ToString() + " (" + s.MPKUdzial5.ToString() + "%) ";
            }
            return str;
        }

        private string fldAmortyzacja_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
            SrodekTrwaly s = row as SrodekTrwaly;
            decimal d = s.UmorzeniePoczatkowe + s.UstalSumeOdpisowDo(s.DataLikwidacji.GetValueOrDefault(DateTime.Now));
            return d.ToString("#,##0.00");
        }

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
            this.fldFirma = new Dorvetec.Print.TextField();
            this.textField2 = new Dorvetec.Print.TextField();
            this.textField3 = new Dorvetec.Print.TextField();
            this.textField4 = new Dorvetec.Print.TextField();
            this.textField5 = new Dorvetec.Print.TextField();
            this.textField6 = new Dorvetec.Print.TextField();
            this.fldNumerLT = new Dorvetec.Print.TextField();
            this.fldDataOT = new Dorvetec.Print.TextField();
            this.textField9 = new Dorvetec.Print.TextField();
            this.textField10 = new Dorvetec.Print.TextField();
            this.textField11 = new Dorvetec.Print.TextField();
            this.fldNumer = new Dorvetec.Print.TextField();
            this.fldNazwa = new Dorvetec.Print.TextField();
            this.fldDostawca = new Dorvetec.Print.TextField();
            this.textField14 = new Dorvetec.Print.TextField();
            this.textField7 = new Dorvetec.Print.TextField();
            this.textField15 = new Dorvetec.Print.TextField();
            this.textField17 = new Dorvetec.Print.TextField();
            this.fldKST = new Dorvetec.Print.TextField();
            this.textField19 = new Dorvetec.Print.TextField();
            this.textField20 = new Dorvetec.Print.TextField();
            this.textField27 = new Dorvetec.Print.TextField();
            this.fldIlosc = new Dorvetec.Print.TextField();
            this.textField12 = new Dorvetec.Print.TextField();
            this.textField8 = new Dorvetec.Print.TextField();
            this.fldMPK = new Dorvetec.Print.TextField();
            this.fldLokalizacja = new Dorvetec.Print.TextField();
            this.textField1 = new Dorvetec.Print.TextField();
            this.textField13 = new Dorvetec.Print.TextField();
            this.textField16 = new Dorvetec.Print.TextField();
            this.textField18 = new Dorvetec.Print.TextField();
            this.fldAmortyzacja = new Dorvetec.Print.TextField();
            this.textField22 = new Dorvetec.Print.TextField();
            this.dataRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
            this.SuspendLayout();
            // 
            // printHeader
            // 
            this.printHeader.Location = new System.Drawing.Point(0, 40);
            this.printHeader.Size = new System.Drawing.Size(743, 10);
            // 
            // pageHeader
            // 
            this.pageHeader.Size = new System.Drawing.Size(743, 40);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Location = new System.Drawing.Point(0, 50);
            this.tableHeader.Size = new System.Drawing.Size(743, 10);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.fldAmortyzacja);
            this.dataRow.Controls.Add(this.textField22);
            this.dataRow.Controls.Add(this.textField16);
            this.dataRow.Controls.Add(this.textField18);
            this.dataRow.Controls.Add(this.textField13);
            this.dataRow.Controls.Add(this.textField1);
            this.dataRow.Controls.Add(this.textField27);
            this.dataRow.Controls.Add(this.textField20);
            this.dataRow.Controls.Add(this.textField19);
            this.dataRow.Controls.Add(this.fldKST);
            this.dataRow.Controls.Add(this.textField17);
            this.dataRow.Controls.Add(this.textField15);
            this.dataRow.Controls.Add(this.fldMPK);
            this.dataRow.Controls.Add(this.textField8);
            this.dataRow.Controls.Add(this.fldLokalizacja);
            this.dataRow.Controls.Add(this.textField7);
            this.dataRow.Controls.Add(this.textField12);
            this.dataRow.Controls.Add(this.textField14);
            this.dataRow.Controls.Add(this.textField11);
            this.dataRow.Controls.Add(this.textField10);
            this.dataRow.Controls.Add(this.fldDostawca);
            this.dataRow.Controls.Add(this.fldIlosc);
            this.dataRow.Controls.Add(this.textField9);
            this.dataRow.Controls.Add(this.fldNazwa);
            this.dataRow.Controls.Add(this.fldDataOT);
            this.dataRow.Controls.Add(this.fldNumer);
            this.dataRow.Controls.Add(this.fldNumerLT);
            this.dataRow.Controls.Add(this.textField2);
            this.dataRow.Controls.Add(this.textField6);
            this.dataRow.Controls.Add(this.fldFirma);
            this.dataRow.Controls.Add(this.textField5);
            this.dataRow.Controls.Add(this.textField3);
            this.dataRow.Controls.Add(this.textField4);
            this.dataRow.Location = new System.Drawing.Point(0, 60);
            this.dataRow.Size = new System.Drawing.Size(743, 413);
            this.dataRow.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBound);
            // 
            // tableFooter
            // 
            this.tableFooter.Location = new System.Drawing.Point(0, 473);
            this.tableFooter.Size = new System.Drawing.Size(743, 10);
            // 
            // printFooter
            // 
            this.printFooter.Location = new System.Drawing.Point(0, 483);
            this.printFooter.Size = new System.Drawing.Size(743, 10);
            // 
            // pageFooter
            // 
            this.pageFooter.Location = new System.Drawing.Point(0, 493);
            this.pageFooter.Size = new System.Drawing.Size(743, 41);
            // 
            // sourceRow
            // 
            this.sourceRow.DataSource = typeof(Inwentaryzacja.Amortyzacja.SrodekTrwaly);
            // 
            // fldFirma
            // 
            this.fldFirma.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.fldFirma.BackColor = System.Drawing.Color.Transparent;
            this.fldFirma.BorderBottomColor = System.Drawing.Color.Black;
            this.fldFirma.BorderLeftColor = System.Drawing.Color.Black;
            this.fldFirma.BorderLeftWidth = 1;
            this.fldFirma.BorderRightColor = System.Drawing.Color.Black;
            this.fldFirma.BorderTopColor = System.Drawing.Color.Black;
            this.fldFirma.BorderTopWidth = 1;
            this.fldFirma.Content = "(pieczęć)";
            this.fldFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldFirma.Format = null;
            this.fldFirma.Location = new System.Drawing.Point(0, 19);
            this.fldFirma.Margin = new System.Windows.Forms.Padding(0);
            this.fldFirma.ShrinkWhenHidden = false;
            this.fldFirma.Size = new System.Drawing.Size(276, 105);
            this.fldFirma.TabIndex = 29;
            // 
            // textField2
            // 
            this.textField2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField2.BackColor = System.Drawing.Color.LightGray;
            this.textField2.BorderBottomColor = System.Drawing.Color.Black;
            this.textField2.BorderLeftColor = System.Drawing.Color.Black;
            this.textField2.BorderLeftWidth = 1;
            this.textField2.BorderRightColor = System.Drawing.Color.Black;
            this.textField2.BorderTopColor = System.Drawing.Color.Black;
            this.textField2.BorderTopWidth = 1;
            this.textField2.Content = "Przedsiębiorstwo - zakład";
            this.textField2.Format = null;
            this.textField2.Location = new System.Drawing.Point(0, 0);
            this.textField2.Margin = new System.Windows.Forms.Padding(0);
            this.textField2.ShrinkWhenHidden = false;
            this.textField2.Size = new System.Drawing.Size(276, 19);
            this.textField2.TabIndex = 27;
            // 
            // textField3
            // 
            this.textField3.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField3.BackColor = System.Drawing.Color.DarkGray;
            this.textField3.BorderBottomColor = System.Drawing.Color.Black;
            this.textField3.BorderLeftColor = System.Drawing.Color.Black;
            this.textField3.BorderLeftWidth = 1;
            this.textField3.BorderRightColor = System.Drawing.Color.Black;
            this.textField3.BorderRightWidth = 1;
            this.textField3.BorderTopColor = System.Drawing.Color.Black;
            this.textField3.BorderTopWidth = 1;
            this.textField3.Content = "LIKWIDACJA ŚRODKA TRWAŁEGO";
            this.textField3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField3.Format = null;
            this.textField3.Location = new System.Drawing.Point(276, 0);
            this.textField3.Margin = new System.Windows.Forms.Padding(0);
            this.textField3.ShrinkWhenHidden = false;
            this.textField3.Size = new System.Drawing.Size(467, 39);
            this.textField3.TabIndex = 31;
            // 
            // textField4
            // 
            this.textField4.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField4.BackColor = System.Drawing.Color.DarkGray;
            this.textField4.BorderBottomColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftWidth = 1;
            this.textField4.BorderRightColor = System.Drawing.Color.Black;
            this.textField4.BorderRightWidth = 1;
            this.textField4.BorderTopColor = System.Drawing.Color.Black;
            this.textField4.Content = "LT";
            this.textField4.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField4.Format = null;
            this.textField4.Location = new System.Drawing.Point(649, 39);
            this.textField4.Margin = new System.Windows.Forms.Padding(0);
            this.textField4.ShrinkWhenHidden = false;
            this.textField4.Size = new System.Drawing.Size(94, 85);
            this.textField4.TabIndex = 32;
            // 
            // textField5
            // 
            this.textField5.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField5.BackColor = System.Drawing.Color.LightGray;
            this.textField5.BorderBottomColor = System.Drawing.Color.Black;
            this.textField5.BorderLeftColor = System.Drawing.Color.Black;
            this.textField5.BorderLeftWidth = 1;
            this.textField5.BorderRightColor = System.Drawing.Color.Black;
            this.textField5.BorderTopColor = System.Drawing.Color.Black;
            this.textField5.BorderTopWidth = 1;
            this.textField5.Content = "Numer dokumentu LT";
            this.textField5.Format = null;
            this.textField5.Location = new System.Drawing.Point(276, 39);
            this.textField5.Margin = new System.Windows.Forms.Padding(0);
            this.textField5.ShrinkWhenHidden = false;
            this.textField5.Size = new System.Drawing.Size(189, 19);
            this.textField5.TabIndex = 30;
            // 
            // textField6
            // 
            this.textField6.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField6.BackColor = System.Drawing.Color.LightGray;
            this.textField6.BorderBottomColor = System.Drawing.Color.Black;
            this.textField6.BorderLeftColor = System.Drawing.Color.Black;
            this.textField6.BorderLeftWidth = 1;
            this.textField6.BorderRightColor = System.Drawing.Color.Black;
            this.textField6.BorderTopColor = System.Drawing.Color.Black;
            this.textField6.BorderTopWidth = 1;
            this.textField6.Content = "Data wystawienia";
            this.textField6.Format = null;
            this.textField6.Location = new System.Drawing.Point(465, 39);
            this.textField6.Margin = new System.Windows.Forms.Padding(0);
            this.textField6.ShrinkWhenHidden = false;
            this.textField6.Size = new System.Drawing.Size(184, 19);
            this.textField6.TabIndex = 28;
            // 
            // fldNumerLT
            // 
            this.fldNumerLT.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldNumerLT.BackColor = System.Drawing.Color.Transparent;
            this.fldNumerLT.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNumerLT.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNumerLT.BorderLeftWidth = 1;
            this.fldNumerLT.BorderRightColor = System.Drawing.Color.Black;
            this.fldNumerLT.BorderTopColor = System.Drawing.Color.Black;
            this.fldNumerLT.BorderTopWidth = 1;
            this.fldNumerLT.Content = "";
            this.fldNumerLT.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "NumerLT", true));
            this.fldNumerLT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldNumerLT.Format = null;
            this.fldNumerLT.Location = new System.Drawing.Point(276, 58);
            this.fldNumerLT.Margin = new System.Windows.Forms.Padding(0);
            this.fldNumerLT.ShrinkWhenHidden = false;
            this.fldNumerLT.Size = new System.Drawing.Size(189, 66);
            this.fldNumerLT.TabIndex = 26;
            // 
            // fldDataOT
            // 
            this.fldDataOT.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldDataOT.BackColor = System.Drawing.Color.Transparent;
            this.fldDataOT.BorderBottomColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderLeftColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderLeftWidth = 1;
            this.fldDataOT.BorderRightColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderTopColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderTopWidth = 1;
            this.fldDataOT.Content = "";
            this.fldDataOT.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "DataLikwidacji", true));
            this.fldDataOT.Format = "d MMMM yyyy";
            this.fldDataOT.Location = new System.Drawing.Point(465, 58);
            this.fldDataOT.Margin = new System.Windows.Forms.Padding(0);
            this.fldDataOT.ShrinkWhenHidden = false;
            this.fldDataOT.Size = new System.Drawing.Size(184, 66);
            this.fldDataOT.TabIndex = 24;
            // 
            // textField9
            // 
            this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField9.BackColor = System.Drawing.Color.DarkGray;
            this.textField9.BorderBottomColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftWidth = 1;
            this.textField9.BorderRightColor = System.Drawing.Color.Black;
            this.textField9.BorderRightWidth = 1;
            this.textField9.BorderTopColor = System.Drawing.Color.Black;
            this.textField9.BorderTopWidth = 1;
            this.textField9.Content = "Środek trwały";
            this.textField9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField9.Format = null;
            this.textField9.Location = new System.Drawing.Point(0, 124);
            this.textField9.Margin = new System.Windows.Forms.Padding(0);
            this.textField9.ShrinkWhenHidden = false;
            this.textField9.Size = new System.Drawing.Size(743, 24);
            this.textField9.TabIndex = 22;
            // 
            // textField10
            // 
            this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField10.BackColor = System.Drawing.Color.LightGray;
            this.textField10.BorderBottomColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftWidth = 1;
            this.textField10.BorderRightColor = System.Drawing.Color.Black;
            this.textField10.BorderTopColor = System.Drawing.Color.Black;
            this.textField10.BorderTopWidth = 1;
            this.textField10.Content = "Nazwa";
            this.textField10.Format = null;
            this.textField10.Location = new System.Drawing.Point(0, 148);
            this.textField10.Margin = new System.Windows.Forms.Padding(0);
            this.textField10.ShrinkWhenHidden = false;
            this.textField10.Size = new System.Drawing.Size(500, 19);
            this.textField10.TabIndex = 19;
            // 
            // textField11
            // 
            this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField11.BackColor = System.Drawing.Color.LightGray;
            this.textField11.BorderBottomColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = System.Drawing.Color.Black;
            this.textField11.BorderRightWidth = 1;
            this.textField11.BorderTopColor = System.Drawing.Color.Black;
            this.textField11.BorderTopWidth = 1;
            this.textField11.Content = "Numer inwentarzowy";
            this.textField11.Format = null;
            this.textField11.Location = new System.Drawing.Point(500, 148);
            this.textField11.Margin = new System.Windows.Forms.Padding(0);
            this.textField11.ShrinkWhenHidden = false;
            this.textField11.Size = new System.Drawing.Size(243, 19);
            this.textField11.TabIndex = 18;
            // 
            // fldNumer
            // 
            this.fldNumer.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldNumer.BackColor = System.Drawing.Color.Transparent;
            this.fldNumer.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNumer.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNumer.BorderLeftWidth = 1;
            this.fldNumer.BorderRightColor = System.Drawing.Color.Black;
            this.fldNumer.BorderRightWidth = 1;
            this.fldNumer.BorderTopColor = System.Drawing.Color.Black;
            this.fldNumer.BorderTopWidth = 1;
            this.fldNumer.Content = "";
            this.fldNumer.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Kod", true));
            this.fldNumer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldNumer.Format = null;
            this.fldNumer.Location = new System.Drawing.Point(500, 167);
            this.fldNumer.Margin = new System.Windows.Forms.Padding(0);
            this.fldNumer.ShrinkWhenHidden = false;
            this.fldNumer.Size = new System.Drawing.Size(243, 35);
            this.fldNumer.TabIndex = 25;
            // 
            // fldNazwa
            // 
            this.fldNazwa.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.fldNazwa.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldNazwa.BackColor = System.Drawing.Color.Transparent;
            this.fldNazwa.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderLeftWidth = 1;
            this.fldNazwa.BorderRightColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderTopColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderTopWidth = 1;
            this.fldNazwa.Content = "";
            this.fldNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Nazwa", true));
            this.fldNazwa.Format = null;
            this.fldNazwa.Location = new System.Drawing.Point(0, 167);
            this.fldNazwa.Margin = new System.Windows.Forms.Padding(0);
            this.fldNazwa.ShrinkWhenHidden = false;
            this.fldNazwa.Size = new System.Drawing.Size(500, 35);
            this.fldNazwa.TabIndex = 23;
            // 
            // fldDostawca
            // 
            this.fldDostawca.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.fldDostawca.BackColor = System.Drawing.Color.Transparent;
            this.fldDostawca.BorderBottomColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderLeftColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderLeftWidth = 1;
            this.fldDostawca.BorderRightColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderTopColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderTopWidth = 1;
            this.fldDostawca.Content = "(podpisy członków komisji)";
            this.fldDostawca.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldDostawca.Format = null;
            this.fldDostawca.Location = new System.Drawing.Point(0, 302);
            this.fldDostawca.Margin = new System.Windows.Forms.Padding(0);
            this.fldDostawca.ShrinkWhenHidden = false;
            this.fldDostawca.Size = new System.Drawing.Size(233, 95);
            this.fldDostawca.TabIndex = 20;
            // 
            // textField14
            // 
            this.textField14.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField14.BackColor = System.Drawing.Color.LightGray;
            this.textField14.BorderBottomColor = System.Drawing.Color.Black;
            this.textField14.BorderLeftColor = System.Drawing.Color.Black;
            this.textField14.BorderLeftWidth = 1;
            this.textField14.BorderRightColor = System.Drawing.Color.Black;
            this.textField14.BorderTopColor = System.Drawing.Color.Black;
            this.textField14.BorderTopWidth = 1;
            this.textField14.Content = "Członkowie komisji";
            this.textField14.Format = null;
            this.textField14.Location = new System.Drawing.Point(0, 283);
            this.textField14.Margin = new System.Windows.Forms.Padding(0);
            this.textField14.ShrinkWhenHidden = false;
            this.textField14.Size = new System.Drawing.Size(233, 19);
            this.textField14.TabIndex = 17;
            // 
            // textField7
            // 
            this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField7.BackColor = System.Drawing.Color.LightGray;
            this.textField7.BorderBottomColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftWidth = 1;
            this.textField7.BorderRightColor = System.Drawing.Color.Black;
            this.textField7.BorderTopColor = System.Drawing.Color.Black;
            this.textField7.BorderTopWidth = 1;
            this.textField7.Content = "Miejsce użytkowania";
            this.textField7.Format = null;
            this.textField7.Location = new System.Drawing.Point(171, 202);
            this.textField7.Margin = new System.Windows.Forms.Padding(0);
            this.textField7.ShrinkWhenHidden = false;
            this.textField7.Size = new System.Drawing.Size(171, 19);
            this.textField7.TabIndex = 15;
            // 
            // textField15
            // 
            this.textField15.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField15.BackColor = System.Drawing.Color.DarkGray;
            this.textField15.BorderBottomColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftWidth = 1;
            this.textField15.BorderRightColor = System.Drawing.Color.Black;
            this.textField15.BorderRightWidth = 1;
            this.textField15.BorderTopColor = System.Drawing.Color.Black;
            this.textField15.BorderTopWidth = 1;
            this.textField15.Content = "Komisja Likwidacyjna";
            this.textField15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField15.Format = null;
            this.textField15.Location = new System.Drawing.Point(0, 259);
            this.textField15.Margin = new System.Windows.Forms.Padding(0);
            this.textField15.ShrinkWhenHidden = false;
            this.textField15.Size = new System.Drawing.Size(743, 24);
            this.textField15.TabIndex = 11;
            // 
            // textField17
            // 
            this.textField17.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField17.BackColor = System.Drawing.Color.LightGray;
            this.textField17.BorderBottomColor = System.Drawing.Color.Black;
            this.textField17.BorderLeftColor = System.Drawing.Color.Black;
            this.textField17.BorderLeftWidth = 1;
            this.textField17.BorderRightColor = System.Drawing.Color.Black;
            this.textField17.BorderTopColor = System.Drawing.Color.Black;
            this.textField17.BorderTopWidth = 1;
            this.textField17.Content = "Klasyfikacja środka trwałego";
            this.textField17.Format = null;
            this.textField17.Location = new System.Drawing.Point(0, 202);
            this.textField17.Margin = new System.Windows.Forms.Padding(0);
            this.textField17.ShrinkWhenHidden = false;
            this.textField17.Size = new System.Drawing.Size(171, 19);
            this.textField17.TabIndex = 10;
            // 
            // fldKST
            // 
            this.fldKST.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKST.BackColor = System.Drawing.Color.Transparent;
            this.fldKST.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKST.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKST.BorderLeftWidth = 1;
            this.fldKST.BorderRightColor = System.Drawing.Color.Black;
            this.fldKST.BorderTopColor = System.Drawing.Color.Black;
            this.fldKST.BorderTopWidth = 1;
            this.fldKST.Content = null;
            this.fldKST.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "KST", true));
            this.fldKST.Format = null;
            this.fldKST.Location = new System.Drawing.Point(0, 221);
            this.fldKST.Margin = new System.Windows.Forms.Padding(0);
            this.fldKST.ShrinkWhenHidden = false;
            this.fldKST.Size = new System.Drawing.Size(171, 38);
            this.fldKST.TabIndex = 9;
            // 
            // textField19
            // 
            this.textField19.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField19.BackColor = System.Drawing.Color.Transparent;
            this.textField19.BorderBottomColor = System.Drawing.Color.Black;
            this.textField19.BorderLeftColor = System.Drawing.Color.Black;
            this.textField19.BorderLeftWidth = 1;
            this.textField19.BorderRightColor = System.Drawing.Color.Black;
            this.textField19.BorderTopColor = System.Drawing.Color.Black;
            this.textField19.BorderTopWidth = 1;
            this.textField19.Content = "";
            this.textField19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField19.Format = null;
            this.textField19.Location = new System.Drawing.Point(233, 302);
            this.textField19.Margin = new System.Windows.Forms.Padding(0);
            this.textField19.ShrinkWhenHidden = false;
            this.textField19.Size = new System.Drawing.Size(125, 95);
            this.textField19.TabIndex = 8;
            // 
            // textField20
            // 
            this.textField20.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField20.BackColor = System.Drawing.Color.LightGray;
            this.textField20.BorderBottomColor = System.Drawing.Color.Black;
            this.textField20.BorderLeftColor = System.Drawing.Color.Black;
            this.textField20.BorderLeftWidth = 1;
            this.textField20.BorderRightColor = System.Drawing.Color.Black;
            this.textField20.BorderTopColor = System.Drawing.Color.Black;
            this.textField20.BorderTopWidth = 1;
            this.textField20.Content = "Data";
            this.textField20.Format = null;
            this.textField20.Location = new System.Drawing.Point(233, 283);
            this.textField20.Margin = new System.Windows.Forms.Padding(0);
            this.textField20.ShrinkWhenHidden = false;
            this.textField20.Size = new System.Drawing.Size(125, 19);
            this.textField20.TabIndex = 7;
            // 
            // textField27
            // 
            this.textField27.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textField27.BorderBottomColor = System.Drawing.Color.Black;
            this.textField27.BorderLeftColor = System.Drawing.Color.Black;
            this.textField27.BorderRightColor = System.Drawing.Color.Black;
            this.textField27.BorderTopColor = System.Drawing.Color.Black;
            this.textField27.BorderTopWidth = 1;
            this.textField27.Content = "Wydrukowano w programie Fabrikam Amortyzacja                                       " +
    "     http://www.fabrikam.example";
            this.textField27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField27.Format = null;
            this.textField27.Location = new System.Drawing.Point(0, 397);
            this.textField27.Margin = new System.Windows.Forms.Padding(0);
            this.textField27.ShrinkWhenHidden = false;
            this.textField27.Size = new System.Drawing.Size(743, 20);
            this.textField27.TabIndex = 6;
            // 
            // fldIlosc
            // 
            this.fldIlosc.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldIlosc.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldIlosc.BackColor = System.Drawing.Color.Transparent;
            this.fldIlosc.BorderBottomColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderLeftColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderLeftWidth = 1;
            this.fldIlosc.BorderRightColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderTopColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderTopWidth = 1;
            this.fldIlosc.Content = "";
            this.fldIlosc.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Ilosc", true));
            this.fldIlosc.Format = null;
            this.fldIlosc.Location = new System.Drawing.Point(499, 221);
            this.fldIlosc.Margin = new System.Windows.Forms.Padding(0);
            this.fldIlosc.ShrinkWhenHidden = false;
            this.fldIlosc.Size = new System.Drawing.Size(95, 38);
            this.fldIlosc.TabIndex = 21;
            // 
            // textField12
            // 
            this.textField12.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField12.BackColor = System.Drawing.Color.LightGray;
            this.textField12.BorderBottomColor = System.Drawing.Color.Black;
            this.textField12.BorderLeftColor = System.Drawing.Color.Black;
            this.textField12.BorderLeftWidth = 1;
            this.textField12.BorderRightColor = System.Drawing.Color.Black;
            this.textField12.BorderTopColor = System.Drawing.Color.Black;
            this.textField12.BorderTopWidth = 1;
            this.textField12.Content = "Ilość";
            this.textField12.Format = null;
            this.textField12.Location = new System.Drawing.Point(499, 202);
            this.textField12.Margin = new System.Windows.Forms.Padding(0);
            this.textField12.ShrinkWhenHidden = false;
            this.textField12.Size = new System.Drawing.Size(95, 19);
            this.textField12.TabIndex = 16;
            // 
            // textField8
            // 
            this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField8.BackColor = System.Drawing.Color.LightGray;
            this.textField8.BorderBottomColor = System.Drawing.Color.Black;
            this.textField8.BorderLeftColor = System.Drawing.Color.Black;
            this.textField8.BorderLeftWidth = 1;
            this.textField8.BorderRightColor = System.Drawing.Color.Black;
            this.textField8.BorderRightWidth = 1;
            this.textField8.BorderTopColor = System.Drawing.Color.Black;
            this.textField8.BorderTopWidth = 1;
            this.textField8.Content = "Stanowisko kosztów";
            this.textField8.Format = null;
            this.textField8.Location = new System.Drawing.Point(594, 202);
            this.textField8.Margin = new System.Windows.Forms.Padding(0);
            this.textField8.ShrinkWhenHidden = false;
            this.textField8.Size = new System.Drawing.Size(149, 19);
            this.textField8.TabIndex = 13;
            // 
            // fldMPK
            // 
            this.fldMPK.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldMPK.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldMPK.BackColor = System.Drawing.Color.Transparent;
            this.fldMPK.BorderBottomColor = System.Drawing.Color.Black;
            this.fldMPK.BorderLeftColor = System.Drawing.Color.Black;
            this.fldMPK.BorderLeftWidth = 1;
            this.fldMPK.BorderRightColor = System.Drawing.Color.Black;
            this.fldMPK.BorderRightWidth = 1;
            this.fldMPK.BorderTopColor = System.Drawing.Color.Black;
            this.fldMPK.BorderTopWidth = 1;
            this.fldMPK.Content = "";
            this.fldMPK.Format = null;
            this.fldMPK.Location = new System.Drawing.Point(594, 221);
            this.fldMPK.Margin = new System.Windows.Forms.Padding(0);
            this.fldMPK.ShrinkWhenHidden = false;
            this.fldMPK.Size = new System.Drawing.Size(149, 38);
            this.fldMPK.TabIndex = 12;
            this.fldMPK.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldMPK_GetValue);
            // 
            // fldLokalizacja
            // 
            this.fldLokalizacja.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldLokalizacja.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldLokalizacja.BackColor = System.Drawing.Color.Transparent;
            this.fldLokalizacja.BorderBottomColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderLeftColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderLeftWidth = 1;
            this.fldLokalizacja.BorderRightColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderTopColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderTopWidth = 1;
            this.fldLokalizacja.Content = "";
            this.fldLokalizacja.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Lokalizacja_Nazwa", true));
            this.fldLokalizacja.Format = null;
            this.fldLokalizacja.Location = new System.Drawing.Point(171, 221);
            this.fldLokalizacja.Margin = new System.Windows.Forms.Padding(0);
            this.fldLokalizacja.ShrinkWhenHidden = false;
            this.fldLokalizacja.Size = new System.Drawing.Size(171, 38);
            this.fldLokalizacja.TabIndex = 14;
            // 
            // textField1
            // 
            this.textField1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField1.BackColor = System.Drawing.Color.LightGray;
            this.textField1.BorderBottomColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftWidth = 1;
            this.textField1.BorderRightColor = System.Drawing.Color.Black;
            this.textField1.BorderTopColor = System.Drawing.Color.Black;
            this.textField1.BorderTopWidth = 1;
            this.textField1.Content = "Decyzję komisji zatwierdzam";
            this.textField1.Format = null;
            this.textField1.Location = new System.Drawing.Point(358, 283);
            this.textField1.Margin = new System.Windows.Forms.Padding(0);
            this.textField1.ShrinkWhenHidden = false;
            this.textField1.Size = new System.Drawing.Size(259, 19);
            this.textField1.TabIndex = 5;
            // 
            // textField13
            // 
            this.textField13.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField13.BackColor = System.Drawing.Color.Transparent;
            this.textField13.BorderBottomColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftWidth = 1;
            this.textField13.BorderRightColor = System.Drawing.Color.Black;
            this.textField13.BorderTopColor = System.Drawing.Color.Black;
            this.textField13.BorderTopWidth = 1;
            this.textField13.Content = "(podpis dyrektora)";
            this.textField13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField13.Format = null;
            this.textField13.Location = new System.Drawing.Point(358, 302);
            this.textField13.Margin = new System.Windows.Forms.Padding(0);
            this.textField13.ShrinkWhenHidden = false;
            this.textField13.Size = new System.Drawing.Size(259, 95);
            this.textField13.TabIndex = 4;
            // 
            // textField16
            // 
            this.textField16.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField16.BackColor = System.Drawing.Color.LightGray;
            this.textField16.BorderBottomColor = System.Drawing.Color.Black;
            this.textField16.BorderLeftColor = System.Drawing.Color.Black;
            this.textField16.BorderLeftWidth = 1;
            this.textField16.BorderRightColor = System.Drawing.Color.Black;
            this.textField16.BorderRightWidth = 1;
            this.textField16.BorderTopColor = System.Drawing.Color.Black;
            this.textField16.BorderTopWidth = 1;
            this.textField16.Content = "Data";
            this.textField16.Format = null;
            this.textField16.Location = new System.Drawing.Point(617, 283);
            this.textField16.Margin = new System.Windows.Forms.Padding(0);
            this.textField16.ShrinkWhenHidden = false;
            this.textField16.Size = new System.Drawing.Size(126, 19);
            this.textField16.TabIndex = 2;
            // 
            // textField18
            // 
            this.textField18.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField18.BackColor = System.Drawing.Color.Transparent;
            this.textField18.BorderBottomColor = System.Drawing.Color.Black;
            this.textField18.BorderLeftColor = System.Drawing.Color.Black;
            this.textField18.BorderLeftWidth = 1;
            this.textField18.BorderRightColor = System.Drawing.Color.Black;
            this.textField18.BorderRightWidth = 1;
            this.textField18.BorderTopColor = System.Drawing.Color.Black;
            this.textField18.BorderTopWidth = 1;
            this.textField18.Content = "";
            this.textField18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField18.Format = null;
            this.textField18.Location = new System.Drawing.Point(617, 302);
            this.textField18.Margin = new System.Windows.Forms.Padding(0);
            this.textField18.ShrinkWhenHidden = false;
            this.textField18.Size = new System.Drawing.Size(126, 95);
            this.textField18.TabIndex = 3;
            // 
            // fldAmortyzacja
            // 
            this.fldAmortyzacja.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldAmortyzacja.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldAmortyzacja.BackColor = System.Drawing.Color.Transparent;
            this.fldAmortyzacja.BorderBottomColor = System.Drawing.Color.Black;
            this.fldAmortyzacja.BorderLeftColor = System.Drawing.Color.Black;
            this.fldAmortyzacja.BorderLeftWidth = 1;
            this.fldAmortyzacja.BorderRightColor = System.Drawing.Color.Black;
            this.fldAmortyzacja.BorderTopColor = System.Drawing.Color.Black;
            this.fldAmortyzacja.BorderTopWidth = 1;
            this.fldAmortyzacja.Content = "";
            this.fldAmortyzacja.Format = null;
            this.fldAmortyzacja.Location = new System.Drawing.Point(342, 221);
            this.fldAmortyzacja.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmortyzacja.ShrinkWhenHidden = false;
            this.fldAmortyzacja.Size = new System.Drawing.Size(157, 38);
            this.fldAmortyzacja.TabIndex = 0;
            this.fldAmortyzacja.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldAmortyzacja_GetValue);
            // 
            // textField22
            // 
            this.textField22.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField22.BackColor = System.Drawing.Color.LightGray;
            this.textField22.BorderBottomColor = System.Drawing.Color.Black;
            this.textField22.BorderLeftColor = System.Drawing.Color.Black;
            this.textField22.BorderLeftWidth = 1;
            this.textField22.BorderRightColor = System.Drawing.Color.Black;
            this.textField22.BorderTopColor = System.Drawing.Color.Black;
            this.textField22.BorderTopWidth = 1;
            this.textField22.Content = "Aktualne umorzenie";
            this.textField22.Format = null;
            this.textField22.Location = new System.Drawing.Point(342, 202);
            this.textField22.Margin = new System.Windows.Forms.Padding(0);
            this.textField22.ShrinkWhenHidden = false;
            this.textField22.Size = new System.Drawing.Size(157, 19);
            this.textField22.TabIndex = 1;
            // 
            // DokumentLT
            // 
            this.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DokumentLT";
            this.Size = new System.Drawing.Size(743, 534);
            this.dataRow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
