/*
 * Lets the user pick one loaded Mii whose ID isn't 00-00-00-00 from a drop-down list and writes
 * that Mii's raw record bytes to a file named in a save dialog. The constructor fills the list
 * once, and the button handler checks the selection, proposes the zero-trimmed name as the file
 * name, then writes.
 */
namespace _3dsMiiEditor
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;

	public class ExportMii : Form
	{
		private ComboBox cmbMiis;
		private Button btnExportar;
		private SaveFileDialog sfdExportar;

		public ExportMii(List<Mii> miis)
		{
			InitializeComponent();
			// Only records that hold a Mii are offered, the personal Mii included.
			foreach (Mii m in miis)
			{
				if (!m.getMiiID().Equals("00-00-00-00"))
					cmbMiis.Items.Add(m);
			}
		}

		private void InitializeComponent()
		{
			this.cmbMiis = new System.Windows.Forms.ComboBox();
			this.btnExportar = new System.Windows.Forms.Button();
			this.sfdExportar = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// cmbMiis
			// 
			this.cmbMiis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMiis.FormattingEnabled = true;
			this.cmbMiis.Location = new System.Drawing.Point(12, 12);
			this.cmbMiis.Name = "cmbMiis";
			this.cmbMiis.Size = new System.Drawing.Size(180, 21);
			this.cmbMiis.TabIndex = 0;
			// 
			// btnExportar
			// 
			this.btnExportar.Location = new System.Drawing.Point(198, 11);
			this.btnExportar.Name = "btnExportar";
			this.btnExportar.Size = new System.Drawing.Size(75, 23);
			this.btnExportar.TabIndex = 1;
			this.btnExportar.Text = "Export";
			this.btnExportar.UseVisualStyleBackColor = true;
			this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
			// 
			// sfdExportar
			// 
			this.sfdExportar.DefaultExt = "3dsmii";
			this.sfdExportar.Filter = ".3dsmii files|*.3dsmii|All files|*.*";
			// 
			// ExportMii
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(285, 46);
			this.Controls.Add(this.btnExportar);
			this.Controls.Add(this.cmbMiis);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportMii";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export Mii";
			this.ResumeLayout(false);

		}

		private void btnExportar_Click(object sender, EventArgs e)
		{
			if (cmbMiis.SelectedIndex < 0)
			{
				MessageBox.Show("Please choose a Mii to export.");
				return;
			}
			Mii mii = (Mii)cmbMiis.SelectedItem;
			// The name comes with its zero padding, which no file name may hold.
			sfdExportar.FileName = mii.getNombre().TrimEnd('\0');
			if (sfdExportar.ShowDialog() == DialogResult.OK)
			{
				File.WriteAllBytes(sfdExportar.FileName, mii._miidata);
				MessageBox.Show("Mii exported to " + sfdExportar.FileName);
			}
		}
	}
}
