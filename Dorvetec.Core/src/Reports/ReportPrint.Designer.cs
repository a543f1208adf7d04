namespace Dorvetec.Reports {
        internal partial class ReportPrint<T> where T : Dorvetec.ServiceProvider.IRecord {
                #region Component Designer generated code
		
		/// <summary> 
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent() {
                        this.fldStrona = new Dorvetec.Print.TextField();
                        this.pageFooter.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // printHeader
                        // 
                        this.printHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.printHeader_SectionBound);
                        // 
                        // pageHeader
                        // 
                        this.pageHeader.AutoShrink = true;
                        this.pageHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.pageHeader_SectionBound);
                        // 
                        // tableHeader
                        // 
                        this.tableHeader.AutoShrink = true;
                        this.tableHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.tableHeader_SectionBound);
                        // 
                        // dataRow
                        // 
                        this.dataRow.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBound);
                        this.dataRow.SectionBinding += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBinding);
                        // 
                        // pageFooter
                        // 
                        this.pageFooter.AutoShrink = true;
                        this.pageFooter.Controls.Add(this.fldStrona);
                        // 
                        // fldStrona
                        // 
                        this.fldStrona.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
                        this.fldStrona.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
                        this.fldStrona.BackColor = System.Drawing.Color.Transparent;
                        this.fldStrona.BorderBottomColor = System.Drawing.Color.Black;
                        this.fldStrona.BorderLeftColor = System.Drawing.Color.Black;
                        this.fldStrona.BorderRightColor = System.Drawing.Color.Black;
                        this.fldStrona.BorderTopColor = System.Drawing.Color.Black;
                        this.fldStrona.Content = null;
                        this.fldStrona.Format = null;
                        this.fldStrona.Location = new System.Drawing.Point(0, 0);
                        this.fldStrona.Margin = new System.Windows.Forms.Padding(0);
                        this.fldStrona.ShrinkWhenHidden = false;
                        this.fldStrona.Size = new System.Drawing.Size(743, 25);
                        this.fldStrona.TabIndex = 0;
                        this.fldStrona.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldStrona_GetValue);
                        this.fldStrona.PrintDone += new Dorvetec.ServiceProvider.PrintDoneEvent(this.fldStrona_PrintDone);
                        // 
                        // ReportPrint
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Name = "ReportPrint";
                        this.pageFooter.ResumeLayout(false);
                        ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
                        this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
