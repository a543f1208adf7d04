using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Edits a person: code, names, department, remarks, loan permission and photo.
	/// </summary>
	public class OsobaForm : RecEdit<Osoba>
	{
		private IContainer components = null;

		#region Controls
		protected Label lblKod;
		protected TextBox txtKod;
		protected Label lblImie;
		protected TextBox txtImie;
		protected Label lblNazwisko;
		protected TextBox txtNazwisko;
		protected Label lblDzial;
		protected TextBox txtDzial;
		protected Label lblUwagi;
		protected TextBox txtUwagi;
		protected CheckBox chkDostepne;
		protected PictureBox pbZdjecie;
		protected Button btnZdjecie;
		#endregion Controls

		public OsobaForm()
		{
			InitializeComponent();
			pbZdjecie.Visible = btnZdjecie.Visible = Modules.Current.Pliki;
		}

		protected override void OnModelChanged(Osoba previousRecord)
		{
			base.OnModelChanged(previousRecord);
			pbZdjecie.Image = null;
			if (Record == null || Record.Zdjecie == null || !Modules.Current.Pliki) return;
			// The photo reference holds only the ID, so its bytes are read separately.
			using (var p = Services.Get<IPersistence>(ParentTransaction))
			{
				var zdjecie = p.GetById<Zawartosc>(Record.Zdjecie.ID);
				if (zdjecie != null && zdjecie.Bajty != null)
					pbZdjecie.Image = System.Drawing.Image.FromStream(new MemoryStream(zdjecie.Bajty));
			}
		}

		private void btnZdjecie_Click(object sender, EventArgs e)
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.Filter = "Obrazy|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				using (var p = Services.Get<IPersistence>(ParentTransaction))
				{
					Record.Zdjecie = Zawartosc.UtworzZPliku(p, dlg.FileName, Path.GetExtension(dlg.FileName));
				}
				pbZdjecie.Image = System.Drawing.Image.FromFile(dlg.FileName);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblKod = new System.Windows.Forms.Label();
			this.txtKod = new System.Windows.Forms.TextBox();
			this.lblImie = new System.Windows.Forms.Label();
			this.txtImie = new System.Windows.Forms.TextBox();
			this.lblNazwisko = new System.Windows.Forms.Label();
			this.txtNazwisko = new System.Windows.Forms.TextBox();
			this.lblDzial = new System.Windows.Forms.Label();
			this.txtDzial = new System.Windows.Forms.TextBox();
			this.lblUwagi = new System.Windows.Forms.Label();
			this.txtUwagi = new System.Windows.Forms.TextBox();
			this.chkDostepne = new System.Windows.Forms.CheckBox();
			this.pbZdjecie = new System.Windows.Forms.PictureBox();
			this.btnZdjecie = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbZdjecie)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(93, 231);
			this.btnAnuluj.TabIndex = 10001;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 231);
			this.btnOk.TabIndex = 10000;
			// 
			// lblKod
			// 
			this.lblKod.Location = new System.Drawing.Point(9, 9);
			this.lblKod.Name = "lblKod";
			this.lblKod.Size = new System.Drawing.Size(90, 23);
			this.lblKod.Text = "Kod";
			this.lblKod.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtKod
			// 
			this.txtKod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Kod", true));
			this.txtKod.Location = new System.Drawing.Point(105, 6);
			this.txtKod.Name = "txtKod";
			this.txtKod.Size = new System.Drawing.Size(150, 20);
			this.txtKod.TabIndex = 0;
			// 
			// lblImie
			// 
			this.lblImie.Location = new System.Drawing.Point(9, 35);
			this.lblImie.Name = "lblImie";
			this.lblImie.Size = new System.Drawing.Size(90, 23);
			this.lblImie.Text = "Imię";
			this.lblImie.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtImie
			// 
			this.txtImie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Imie", true));
			this.txtImie.Location = new System.Drawing.Point(105, 32);
			this.txtImie.Name = "txtImie";
			this.txtImie.Size = new System.Drawing.Size(200, 20);
			this.txtImie.TabIndex = 1;
			// 
			// lblNazwisko
			// 
			this.lblNazwisko.Location = new System.Drawing.Point(9, 61);
			this.lblNazwisko.Name = "lblNazwisko";
			this.lblNazwisko.Size = new System.Drawing.Size(90, 23);
			this.lblNazwisko.Text = "Nazwisko";
			this.lblNazwisko.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNazwisko
			// 
			this.txtNazwisko.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwisko", true));
			this.txtNazwisko.Location = new System.Drawing.Point(105, 58);
			this.txtNazwisko.Name = "txtNazwisko";
			this.txtNazwisko.Size = new System.Drawing.Size(200, 20);
			this.txtNazwisko.TabIndex = 2;
			// 
			// lblDzial
			// 
			this.lblDzial.Location = new System.Drawing.Point(9, 87);
			this.lblDzial.Name = "lblDzial";
			this.lblDzial.Size = new System.Drawing.Size(90, 23);
			this.lblDzial.Text = "Dział";
			this.lblDzial.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtDzial
			// 
			this.txtDzial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Dzial", true));
			this.txtDzial.Location = new System.Drawing.Point(105, 84);
			this.txtDzial.Name = "txtDzial";
			this.txtDzial.Size = new System.Drawing.Size(200, 20);
			this.txtDzial.TabIndex = 3;
			// 
			// lblUwagi
			// 
			this.lblUwagi.Location = new System.Drawing.Point(9, 113);
			this.lblUwagi.Name = "lblUwagi";
			this.lblUwagi.Size = new System.Drawing.Size(90, 23);
			this.lblUwagi.Text = "Uwagi";
			this.lblUwagi.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUwagi
			// 
			this.txtUwagi.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Uwagi", true));
			this.txtUwagi.Location = new System.Drawing.Point(105, 110);
			this.txtUwagi.Multiline = true;
			this.txtUwagi.Name = "txtUwagi";
			this.txtUwagi.Size = new System.Drawing.Size(200, 80);
			this.txtUwagi.TabIndex = 4;
			// 
			// chkDostepne
			// 
			this.chkDostepne.AutoSize = true;
			this.chkDostepne.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "CzyDostepneWypozyczenia", true));
			this.chkDostepne.Location = new System.Drawing.Point(105, 198);
			this.chkDostepne.Name = "chkDostepne";
			this.chkDostepne.TabIndex = 5;
			this.chkDostepne.Text = "Może wypożyczać";
			// 
			// pbZdjecie
			// 
			this.pbZdjecie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbZdjecie.Location = new System.Drawing.Point(320, 6);
			this.pbZdjecie.Name = "pbZdjecie";
			this.pbZdjecie.Size = new System.Drawing.Size(140, 160);
			this.pbZdjecie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbZdjecie.TabStop = false;
			// 
			// btnZdjecie
			// 
			this.btnZdjecie.Location = new System.Drawing.Point(320, 172);
			this.btnZdjecie.Name = "btnZdjecie";
			this.btnZdjecie.Size = new System.Drawing.Size(140, 23);
			this.btnZdjecie.TabIndex = 6;
			this.btnZdjecie.Text = "Zdjęcie...";
			this.btnZdjecie.Click += new System.EventHandler(this.btnZdjecie_Click);
			// 
			// OsobaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 266);
			this.Controls.Add(this.lblKod);
			this.Controls.Add(this.txtKod);
			this.Controls.Add(this.lblImie);
			this.Controls.Add(this.txtImie);
			this.Controls.Add(this.lblNazwisko);
			this.Controls.Add(this.txtNazwisko);
			this.Controls.Add(this.lblDzial);
			this.Controls.Add(this.txtDzial);
			this.Controls.Add(this.lblUwagi);
			this.Controls.Add(this.txtUwagi);
			this.Controls.Add(this.chkDostepne);
			this.Controls.Add(this.pbZdjecie);
			this.Controls.Add(this.btnZdjecie);
			this.Name = "OsobaForm";
			this.Text = "Osoba";
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbZdjecie)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
