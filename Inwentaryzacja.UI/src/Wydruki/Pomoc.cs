using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Wydruki
{
	/// <summary>
	/// Help for RTF templates: lists the [Column] placeholders that SrodekTrwaly.Podstaw replaces.
	/// </summary>
	public class Pomoc : Form
	{
		private IContainer components = null;
		protected Label lblOpis;
		protected ListView lvPola;
		protected ColumnHeader colPole;
		protected ColumnHeader colOpis;
		protected Button btnOk;

		public Pomoc()
		{
			InitializeComponent();

			if (DorvetecEnv.Design) return;

			using (var p = Services.Get<IPersistence>())
			{
				var wzor = p.New<SrodekTrwaly>();
				for (int i = 0; i < wzor.Size; i++)
				{
					string nazwa = wzor.GetColumnName(i);
					lvPola.Items.Add(new ListViewItem(new[] { "[" + nazwa + "]", wzor.GetColumnDescription(nazwa) }));
				}
			}
			// Custom fields can also be named by their configured labels.
			if (Modules.Current.WydrukiRTFPodstawWlasne)
			{
				var param = InwentaryzacjaParams.Get;
				int ile = Modules.Current.Dodatkowe16 ? 16 : 8;
				for (int i = 1; i <= ile; i++)
				{
					string etykieta = (string)typeof(InwentaryzacjaParams).GetProperty("Wlasne" + i).GetValue(param, null);
					lvPola.Items.Add(new ListViewItem(new[] { "[" + etykieta + "]", "Wlasne" + i }));
				}
			}
		}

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
			this.lblOpis = new System.Windows.Forms.Label();
			this.lvPola = new System.Windows.Forms.ListView();
			this.colPole = new System.Windows.Forms.ColumnHeader();
			this.colOpis = new System.Windows.Forms.ColumnHeader();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblOpis
			// 
			this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblOpis.Location = new System.Drawing.Point(12, 9);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(440, 45);
			this.lblOpis.TabIndex = 0;
			this.lblOpis.Text = "Szablon wydruku to dokument RTF. W miejscu każdego z poniższych pól, wpisanego w nawiasach kwadratowych, zostanie wstawiona wartość ze środka trwałego. Dla każdego zaznaczonego środka powstaje osobna strona.";
			// 
			// lvPola
			// 
			this.lvPola.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvPola.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPole,
            this.colOpis});
			this.lvPola.FullRowSelect = true;
			this.lvPola.Location = new System.Drawing.Point(12, 57);
			this.lvPola.Name = "lvPola";
			this.lvPola.Size = new System.Drawing.Size(440, 300);
			this.lvPola.TabIndex = 1;
			this.lvPola.View = System.Windows.Forms.View.Details;
			// 
			// colPole
			// 
			this.colPole.Text = "Pole";
			this.colPole.Width = 200;
			// 
			// colOpis
			// 
			this.colOpis.Text = "Opis";
			this.colOpis.Width = 210;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(377, 366);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// Pomoc
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(464, 401);
			this.Controls.Add(this.lblOpis);
			this.Controls.Add(this.lvPola);
			this.Controls.Add(this.btnOk);
			this.Name = "Pomoc";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pomoc do szablonów wydruków";
			this.ResumeLayout(false);
		}
	}
}
