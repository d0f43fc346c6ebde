/*
 * Edits a Mii database held in memory: the chosen CFL_DB.dat must be exactly 310560 bytes, and its
 * 99 records of 92 bytes, starting at offset 8, become Mii objects in Miis. Record 0 is shown on
 * the personal tab; every other record whose Mii ID is not 00-00-00-00 goes into cmbMiiList for
 * the All Miis tab. Most handlers change one Mii, call its saveData, then saveMiisToDB, which
 * copies every record back into CFL_DB and rewrites the two checksum bytes at 0xC81E. Actions that
 * move or remove records rebuild everything through cargarDatos, which throws away and recreates
 * all Mii objects, so they reselect by list index. Nothing reaches disk until one of the two save
 * buttons writes CFL_DB.
 */
namespace _3dsMiiEditor
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// CFL_DB and Miis must stay in step: edits land in the Mii objects first, but only CFL_DB is
	/// written to disk, so every edit path has to copy the records back before a save.
	/// </summary>
	public class Principal : Form
	{
		private System.ComponentModel.IContainer components;
		private Button btnAbrirDialogo;
		private TextBox txtRuta;
		private OpenFileDialog ofdAbrir;
		/// <summary>
		/// The raw file image, replaced on each open; records live at offsets 8 to 9115 and the
		/// checksum at 0xC81E and 0xC81F.
		/// </summary>
		private byte[] CFL_DB;
		private Button btnGuardar;

		private GroupBox groupBox1;
		private GroupBox grpMiis;

		/// <summary>
		/// Filled by cargarDatos with 99 entries in file order, so index 0 is the personal Mii and
		/// each Mii's _valueOnList equals its index here.
		/// </summary>
		private List<Mii> Miis = new List<Mii>();
		/// <summary>
		/// Indexed as [page, slot]; true where a loaded Mii sits, cleared on every load, and passed
		/// to ImportMii when a Mii is imported.
		/// </summary>
		private bool[,] slots = new bool[10,10];
		/// <summary>
		/// Indexes into Miis of records read as empty, never including index 0; passed to ImportMii
		/// with slots.
		/// </summary>
		private List<int> Disponibilidad = new List<int>();

		/// <summary>
		/// While true, the month, day, sharing and special handlers skip writing; the gender,
		/// favorite, copy and color handlers do not check it.
		/// </summary>
		private bool isLoading;
		private TextBox txtSystemID;
		private Label label2;
		private Label lblNombre;
		private TextBox txtMiiID;
		private TabControl tabControl1;
		private TabPage tbPersonal;
		private TabPage tbOtros;
		private ComboBox cmbMiiList;
		private Label label1;
		private Label label5;
		private Label label4;
		private TextBox txtSystemID2;
		private TextBox txtMiiID2;
		private Label label3;
		private TextBox txtMiiCreator2;
		private TextBox txtMiiName2;
		private ToolTip toolTipOwnership;
		private Button btnOwnership;
		private Button btnSetPersonal;
		private Button button1;
		private TextBox txtMiiCreator;
		private TextBox txtMiiName;
		private Label label7;
		private Label label6;
		private ErrorProvider errorSystemID;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private Button btnDelete;
		private SaveFileDialog sfdGuardar;
		private ColorDialog colorDialog1;
		/// <summary>
		/// Colour index 0 to 11 taken from the Name of the last checked swatch; ColorAll does the
		/// same for the All Miis tab.
		/// </summary>
		private int ColorPersonal;
		private int ColorAll;
		private GroupBox grpColorAll;
		private RadioButton rb12;
		private RadioButton rb11;
		private RadioButton rb10;
		private RadioButton rb9;
		private RadioButton rb8;
		private RadioButton rb7;
		private RadioButton rb6;
		private RadioButton rb5;
		private RadioButton rb4;
		private RadioButton rb3;
		private RadioButton rb2;
		private RadioButton rb1;
		private GroupBox grpColorP;
		private RadioButton rbP12;
		private RadioButton rbP11;
		private RadioButton rbP10;
		private RadioButton rbP9;
		private RadioButton rbP8;
		private RadioButton rbP7;
		private RadioButton rbP6;
		private RadioButton rbP5;
		private RadioButton rbP4;
		private RadioButton rbP3;
		private RadioButton rbP2;
		private RadioButton rbP1;
		private ComboBox cmbGender2;
		private Label label8;
		private ComboBox cmbGender;
		private Label label9;
		private ComboBox cmbDia2;
		private Label label10;
		private Label label12;
		private ComboBox cmbMes2;
		private Label label11;
		private Label label13;
		private ComboBox cmbMes;
		private Label label14;
		private ComboBox cmbDia;
		private Label label15;
		private CheckBox cbFavorito;
		private CheckBox cbFavorito2;
		private Button btnEditPersonal;
		private Button btnEdit;
		private CheckBox cbSharing;
		private CheckBox cbSharing2;
		private TabPage tbMisc;
		private Button button5;
		private Button btnImportar;
		private Button btnExportar;
		private CheckBox cbEspecial;
		private CheckBox cbEspecial2;
		private CheckBox cbCopy;
		private CheckBox cbCopy2;
		private GroupBox groupBox2;
		private Button btnNameP;
		private Button btnCreatorP;
		private Button btnCreatorA;
		private Button btnNameA;

		/// <summary>
		/// Disposes the designer's component container, which owns the tooltip and the error
		/// provider.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout; grpMiis starts disabled until a valid file is loaded, and both swatch
		/// groups use the same twelve colours in the same order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
			this.btnAbrirDialogo = new System.Windows.Forms.Button();
			this.txtRuta = new System.Windows.Forms.TextBox();
			this.ofdAbrir = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grpMiis = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnGuardar = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbPersonal = new System.Windows.Forms.TabPage();
			this.btnCreatorP = new System.Windows.Forms.Button();
			this.btnNameP = new System.Windows.Forms.Button();
			this.cbCopy = new System.Windows.Forms.CheckBox();
			this.cbEspecial = new System.Windows.Forms.CheckBox();
			this.cbSharing = new System.Windows.Forms.CheckBox();
			this.btnEditPersonal = new System.Windows.Forms.Button();
			this.cbFavorito = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbMes = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cmbDia = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.cmbGender = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.grpColorP = new System.Windows.Forms.GroupBox();
			this.rbP12 = new System.Windows.Forms.RadioButton();
			this.rbP11 = new System.Windows.Forms.RadioButton();
			this.rbP10 = new System.Windows.Forms.RadioButton();
			this.rbP9 = new System.Windows.Forms.RadioButton();
			this.rbP8 = new System.Windows.Forms.RadioButton();
			this.rbP7 = new System.Windows.Forms.RadioButton();
			this.rbP6 = new System.Windows.Forms.RadioButton();
			this.rbP5 = new System.Windows.Forms.RadioButton();
			this.rbP4 = new System.Windows.Forms.RadioButton();
			this.rbP3 = new System.Windows.Forms.RadioButton();
			this.rbP2 = new System.Windows.Forms.RadioButton();
			this.rbP1 = new System.Windows.Forms.RadioButton();
			this.txtMiiCreator = new System.Windows.Forms.TextBox();
			this.txtMiiName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtSystemID = new System.Windows.Forms.TextBox();
			this.txtMiiID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbOtros = new System.Windows.Forms.TabPage();
			this.btnCreatorA = new System.Windows.Forms.Button();
			this.btnNameA = new System.Windows.Forms.Button();
			this.cbCopy2 = new System.Windows.Forms.CheckBox();
			this.cbEspecial2 = new System.Windows.Forms.CheckBox();
			this.cbSharing2 = new System.Windows.Forms.CheckBox();
			this.btnEdit = new System.Windows.Forms.Button();
			this.cbFavorito2 = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbMes2 = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbDia2 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbGender2 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.grpColorAll = new System.Windows.Forms.GroupBox();
			this.rb12 = new System.Windows.Forms.RadioButton();
			this.rb11 = new System.Windows.Forms.RadioButton();
			this.rb10 = new System.Windows.Forms.RadioButton();
			this.rb9 = new System.Windows.Forms.RadioButton();
			this.rb8 = new System.Windows.Forms.RadioButton();
			this.rb7 = new System.Windows.Forms.RadioButton();
			this.rb6 = new System.Windows.Forms.RadioButton();
			this.rb5 = new System.Windows.Forms.RadioButton();
			this.rb4 = new System.Windows.Forms.RadioButton();
			this.rb3 = new System.Windows.Forms.RadioButton();
			this.rb2 = new System.Windows.Forms.RadioButton();
			this.rb1 = new System.Windows.Forms.RadioButton();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnSetPersonal = new System.Windows.Forms.Button();
			this.btnOwnership = new System.Windows.Forms.Button();
			this.txtMiiCreator2 = new System.Windows.Forms.TextBox();
			this.txtMiiName2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtSystemID2 = new System.Windows.Forms.TextBox();
			this.txtMiiID2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbMiiList = new System.Windows.Forms.ComboBox();
			this.tbMisc = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnExportar = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.btnImportar = new System.Windows.Forms.Button();
			this.toolTipOwnership = new System.Windows.Forms.ToolTip(this.components);
			this.errorSystemID = new System.Windows.Forms.ErrorProvider(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.sfdGuardar = new System.Windows.Forms.SaveFileDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupBox1.SuspendLayout();
			this.grpMiis.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tbPersonal.SuspendLayout();
			this.grpColorP.SuspendLayout();
			this.tbOtros.SuspendLayout();
			this.grpColorAll.SuspendLayout();
			this.tbMisc.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorSystemID)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAbrirDialogo
			// 
			this.btnAbrirDialogo.Location = new System.Drawing.Point(225, 18);
			this.btnAbrirDialogo.Name = "btnAbrirDialogo";
			this.btnAbrirDialogo.Size = new System.Drawing.Size(75, 23);
			this.btnAbrirDialogo.TabIndex = 0;
			this.btnAbrirDialogo.Text = "Open...";
			this.btnAbrirDialogo.UseVisualStyleBackColor = true;
			this.btnAbrirDialogo.Click += new System.EventHandler(this.BtnAbrirDialogoClick);
			// 
			// txtRuta
			// 
			this.txtRuta.BackColor = System.Drawing.SystemColors.Control;
			this.txtRuta.Location = new System.Drawing.Point(6, 20);
			this.txtRuta.Name = "txtRuta";
			this.txtRuta.ReadOnly = true;
			this.txtRuta.Size = new System.Drawing.Size(209, 20);
			this.txtRuta.TabIndex = 1;
			this.txtRuta.TabStop = false;
			// 
			// ofdAbrir
			// 
			this.ofdAbrir.FileName = "CFL_DB.dat";
			this.ofdAbrir.Filter = "DAT files|*.dat|All files|*.*";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtRuta);
			this.groupBox1.Controls.Add(this.btnAbrirDialogo);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(306, 54);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "CFL_DB.dat";
			// 
			// grpMiis
			// 
			this.grpMiis.Controls.Add(this.button1);
			this.grpMiis.Controls.Add(this.btnGuardar);
			this.grpMiis.Controls.Add(this.tabControl1);
			this.grpMiis.Enabled = false;
			this.grpMiis.Location = new System.Drawing.Point(12, 72);
			this.grpMiis.Name = "grpMiis";
			this.grpMiis.Size = new System.Drawing.Size(306, 534);
			this.grpMiis.TabIndex = 6;
			this.grpMiis.TabStop = false;
			this.grpMiis.Text = "Miis";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(10, 497);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(286, 23);
			this.button1.TabIndex = 11;
			this.button1.Text = "Save and overwrite...";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// btnGuardar
			// 
			this.btnGuardar.Location = new System.Drawing.Point(10, 468);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new System.Drawing.Size(286, 23);
			this.btnGuardar.TabIndex = 10;
			this.btnGuardar.Text = "Save CFL_DB.dat as...";
			this.btnGuardar.UseVisualStyleBackColor = true;
			this.btnGuardar.Click += new System.EventHandler(this.BtnGuardarClick);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tbPersonal);
			this.tabControl1.Controls.Add(this.tbOtros);
			this.tabControl1.Controls.Add(this.tbMisc);
			this.tabControl1.Location = new System.Drawing.Point(6, 19);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(294, 440);
			this.tabControl1.TabIndex = 8;
			// 
			// tbPersonal
			// 
			this.tbPersonal.Controls.Add(this.btnCreatorP);
			this.tbPersonal.Controls.Add(this.btnNameP);
			this.tbPersonal.Controls.Add(this.cbCopy);
			this.tbPersonal.Controls.Add(this.cbEspecial);
			this.tbPersonal.Controls.Add(this.cbSharing);
			this.tbPersonal.Controls.Add(this.btnEditPersonal);
			this.tbPersonal.Controls.Add(this.cbFavorito);
			this.tbPersonal.Controls.Add(this.label13);
			this.tbPersonal.Controls.Add(this.cmbMes);
			this.tbPersonal.Controls.Add(this.label14);
			this.tbPersonal.Controls.Add(this.cmbDia);
			this.tbPersonal.Controls.Add(this.label15);
			this.tbPersonal.Controls.Add(this.cmbGender);
			this.tbPersonal.Controls.Add(this.label9);
			this.tbPersonal.Controls.Add(this.grpColorP);
			this.tbPersonal.Controls.Add(this.txtMiiCreator);
			this.tbPersonal.Controls.Add(this.txtMiiName);
			this.tbPersonal.Controls.Add(this.label7);
			this.tbPersonal.Controls.Add(this.label6);
			this.tbPersonal.Controls.Add(this.lblNombre);
			this.tbPersonal.Controls.Add(this.txtSystemID);
			this.tbPersonal.Controls.Add(this.txtMiiID);
			this.tbPersonal.Controls.Add(this.label2);
			this.tbPersonal.Location = new System.Drawing.Point(4, 22);
			this.tbPersonal.Name = "tbPersonal";
			this.tbPersonal.Padding = new System.Windows.Forms.Padding(3);
			this.tbPersonal.Size = new System.Drawing.Size(286, 414);
			this.tbPersonal.TabIndex = 0;
			this.tbPersonal.Text = "Personal Mii";
			this.tbPersonal.UseVisualStyleBackColor = true;
			// 
			// btnCreatorP
			// 
			this.btnCreatorP.Enabled = false;
			this.btnCreatorP.Image = global::_3dsMiiEditor.Properties.Resources.SaveIcon;
			this.btnCreatorP.Location = new System.Drawing.Point(253, 110);
			this.btnCreatorP.Name = "btnCreatorP";
			this.btnCreatorP.Size = new System.Drawing.Size(22, 22);
			this.btnCreatorP.TabIndex = 32;
			this.btnCreatorP.UseVisualStyleBackColor = true;
			this.btnCreatorP.Click += new System.EventHandler(this.btnCreatorP_Click);
			// 
			// btnNameP
			// 
			this.btnNameP.Enabled = false;
			this.btnNameP.Image = global::_3dsMiiEditor.Properties.Resources.SaveIcon;
			this.btnNameP.Location = new System.Drawing.Point(253, 84);
			this.btnNameP.Name = "btnNameP";
			this.btnNameP.Size = new System.Drawing.Size(22, 22);
			this.btnNameP.TabIndex = 31;
			this.btnNameP.UseVisualStyleBackColor = true;
			this.btnNameP.Click += new System.EventHandler(this.btnNameP_Click);
			// 
			// cbCopy
			// 
			this.cbCopy.AutoSize = true;
			this.cbCopy.Location = new System.Drawing.Point(217, 285);
			this.cbCopy.Name = "cbCopy";
			this.cbCopy.Size = new System.Drawing.Size(50, 17);
			this.cbCopy.TabIndex = 30;
			this.cbCopy.Text = "Copy";
			this.cbCopy.UseVisualStyleBackColor = true;
			this.cbCopy.CheckedChanged += new System.EventHandler(this.cbCopy_CheckedChanged);
			// 
			// cbEspecial
			// 
			this.cbEspecial.AutoSize = true;
			this.cbEspecial.Location = new System.Drawing.Point(150, 285);
			this.cbEspecial.Name = "cbEspecial";
			this.cbEspecial.Size = new System.Drawing.Size(61, 17);
			this.cbEspecial.TabIndex = 29;
			this.cbEspecial.Text = "Special";
			this.cbEspecial.UseVisualStyleBackColor = true;
			this.cbEspecial.CheckedChanged += new System.EventHandler(this.cbEspecial_CheckedChanged);
			// 
			// cbSharing
			// 
			this.cbSharing.AutoSize = true;
			this.cbSharing.Location = new System.Drawing.Point(82, 285);
			this.cbSharing.Name = "cbSharing";
			this.cbSharing.Size = new System.Drawing.Size(62, 17);
			this.cbSharing.TabIndex = 28;
			this.cbSharing.Text = "Sharing";
			this.cbSharing.UseVisualStyleBackColor = true;
			this.cbSharing.CheckedChanged += new System.EventHandler(this.cbSharing_CheckedChanged);
			// 
			// btnEditPersonal
			// 
			this.btnEditPersonal.Location = new System.Drawing.Point(12, 308);
			this.btnEditPersonal.Name = "btnEditPersonal";
			this.btnEditPersonal.Size = new System.Drawing.Size(261, 23);
			this.btnEditPersonal.TabIndex = 27;
			this.btnEditPersonal.Text = "Edit appearance";
			this.btnEditPersonal.UseVisualStyleBackColor = true;
			this.btnEditPersonal.Click += new System.EventHandler(this.BtnEditPersonalClick);
			// 
			// cbFavorito
			// 
			this.cbFavorito.AutoSize = true;
			this.cbFavorito.Location = new System.Drawing.Point(12, 285);
			this.cbFavorito.Name = "cbFavorito";
			this.cbFavorito.Size = new System.Drawing.Size(64, 17);
			this.cbFavorito.TabIndex = 26;
			this.cbFavorito.Text = "Favorite";
			this.cbFavorito.UseVisualStyleBackColor = true;
			this.cbFavorito.CheckedChanged += new System.EventHandler(this.cbFavorito_CheckedChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 261);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(48, 13);
			this.label13.TabIndex = 25;
			this.label13.Text = "Birthday:";
			// 
			// cmbMes
			// 
			this.cmbMes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMes.FormattingEnabled = true;
			this.cmbMes.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "Clear"});
			this.cmbMes.Location = new System.Drawing.Point(228, 258);
			this.cmbMes.Name = "cmbMes";
			this.cmbMes.Size = new System.Drawing.Size(45, 21);
			this.cmbMes.TabIndex = 24;
			this.cmbMes.SelectedIndexChanged += new System.EventHandler(this.CmbMesSelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(182, 261);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(40, 13);
			this.label14.TabIndex = 23;
			this.label14.Text = "Month:";
			// 
			// cmbDia
			// 
			this.cmbDia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDia.FormattingEnabled = true;
			this.cmbDia.Location = new System.Drawing.Point(123, 258);
			this.cmbDia.Name = "cmbDia";
			this.cmbDia.Size = new System.Drawing.Size(45, 21);
			this.cmbDia.TabIndex = 22;
			this.cmbDia.SelectedIndexChanged += new System.EventHandler(this.cmbDia_SelectedIndexChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(88, 261);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(29, 13);
			this.label15.TabIndex = 21;
			this.label15.Text = "Day:";
			// 
			// cmbGender
			// 
			this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGender.FormattingEnabled = true;
			this.cmbGender.Items.AddRange(new object[] {
            "Male",
            "Female"});
			this.cmbGender.Location = new System.Drawing.Point(87, 231);
			this.cmbGender.Name = "cmbGender";
			this.cmbGender.Size = new System.Drawing.Size(186, 21);
			this.cmbGender.TabIndex = 16;
			this.cmbGender.SelectedIndexChanged += new System.EventHandler(this.cmbGender_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 234);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(45, 13);
			this.label9.TabIndex = 14;
			this.label9.Text = "Gender:";
			// 
			// grpColorP
			// 
			this.grpColorP.Controls.Add(this.rbP12);
			this.grpColorP.Controls.Add(this.rbP11);
			this.grpColorP.Controls.Add(this.rbP10);
			this.grpColorP.Controls.Add(this.rbP9);
			this.grpColorP.Controls.Add(this.rbP8);
			this.grpColorP.Controls.Add(this.rbP7);
			this.grpColorP.Controls.Add(this.rbP6);
			this.grpColorP.Controls.Add(this.rbP5);
			this.grpColorP.Controls.Add(this.rbP4);
			this.grpColorP.Controls.Add(this.rbP3);
			this.grpColorP.Controls.Add(this.rbP2);
			this.grpColorP.Controls.Add(this.rbP1);
			this.grpColorP.Location = new System.Drawing.Point(12, 138);
			this.grpColorP.Name = "grpColorP";
			this.grpColorP.Size = new System.Drawing.Size(261, 87);
			this.grpColorP.TabIndex = 13;
			this.grpColorP.TabStop = false;
			this.grpColorP.Text = "Color";
			// 
			// rbP12
			// 
			this.rbP12.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP12.AutoSize = true;
			this.rbP12.BackColor = System.Drawing.Color.Black;
			this.rbP12.Location = new System.Drawing.Point(191, 51);
			this.rbP12.Name = "rbP12";
			this.rbP12.Size = new System.Drawing.Size(23, 23);
			this.rbP12.TabIndex = 26;
			this.rbP12.Text = "  ";
			this.rbP12.UseVisualStyleBackColor = false;
			this.rbP12.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP11
			// 
			this.rbP11.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP11.AutoSize = true;
			this.rbP11.BackColor = System.Drawing.Color.White;
			this.rbP11.Location = new System.Drawing.Point(162, 51);
			this.rbP11.Name = "rbP11";
			this.rbP11.Size = new System.Drawing.Size(23, 23);
			this.rbP11.TabIndex = 25;
			this.rbP11.Text = "  ";
			this.rbP11.UseVisualStyleBackColor = false;
			this.rbP11.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP10
			// 
			this.rbP10.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP10.AutoSize = true;
			this.rbP10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(99)))), ((int)(((byte)(60)))));
			this.rbP10.Location = new System.Drawing.Point(133, 51);
			this.rbP10.Name = "rbP10";
			this.rbP10.Size = new System.Drawing.Size(23, 23);
			this.rbP10.TabIndex = 24;
			this.rbP10.Text = "  ";
			this.rbP10.UseVisualStyleBackColor = false;
			this.rbP10.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP9
			// 
			this.rbP9.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP9.AutoSize = true;
			this.rbP9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(46)))), ((int)(((byte)(190)))));
			this.rbP9.Location = new System.Drawing.Point(104, 51);
			this.rbP9.Name = "rbP9";
			this.rbP9.Size = new System.Drawing.Size(23, 23);
			this.rbP9.TabIndex = 23;
			this.rbP9.Text = "  ";
			this.rbP9.UseVisualStyleBackColor = false;
			this.rbP9.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP8
			// 
			this.rbP8.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP8.AutoSize = true;
			this.rbP8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(77)))), ((int)(((byte)(182)))));
			this.rbP8.Location = new System.Drawing.Point(75, 51);
			this.rbP8.Name = "rbP8";
			this.rbP8.Size = new System.Drawing.Size(23, 23);
			this.rbP8.TabIndex = 22;
			this.rbP8.Text = "  ";
			this.rbP8.UseVisualStyleBackColor = false;
			this.rbP8.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP7
			// 
			this.rbP7.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP7.AutoSize = true;
			this.rbP7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(206)))), ((int)(((byte)(255)))));
			this.rbP7.Location = new System.Drawing.Point(46, 51);
			this.rbP7.Name = "rbP7";
			this.rbP7.Size = new System.Drawing.Size(23, 23);
			this.rbP7.TabIndex = 21;
			this.rbP7.Text = "  ";
			this.rbP7.UseVisualStyleBackColor = false;
			this.rbP7.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP6
			// 
			this.rbP6.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP6.AutoSize = true;
			this.rbP6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(80)))), ((int)(((byte)(205)))));
			this.rbP6.Location = new System.Drawing.Point(191, 22);
			this.rbP6.Name = "rbP6";
			this.rbP6.Size = new System.Drawing.Size(23, 23);
			this.rbP6.TabIndex = 20;
			this.rbP6.Text = "  ";
			this.rbP6.UseVisualStyleBackColor = false;
			this.rbP6.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP5
			// 
			this.rbP5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP5.AutoSize = true;
			this.rbP5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(127)))), ((int)(((byte)(57)))));
			this.rbP5.Location = new System.Drawing.Point(162, 22);
			this.rbP5.Name = "rbP5";
			this.rbP5.Size = new System.Drawing.Size(23, 23);
			this.rbP5.TabIndex = 19;
			this.rbP5.Text = "  ";
			this.rbP5.UseVisualStyleBackColor = false;
			this.rbP5.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP4
			// 
			this.rbP4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP4.AutoSize = true;
			this.rbP4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(226)))), ((int)(((byte)(88)))));
			this.rbP4.Location = new System.Drawing.Point(133, 22);
			this.rbP4.Name = "rbP4";
			this.rbP4.Size = new System.Drawing.Size(23, 23);
			this.rbP4.TabIndex = 18;
			this.rbP4.Text = "  ";
			this.rbP4.UseVisualStyleBackColor = false;
			this.rbP4.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP3
			// 
			this.rbP3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP3.AutoSize = true;
			this.rbP3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(232)))), ((int)(((byte)(76)))));
			this.rbP3.Location = new System.Drawing.Point(104, 22);
			this.rbP3.Name = "rbP3";
			this.rbP3.Size = new System.Drawing.Size(23, 23);
			this.rbP3.TabIndex = 17;
			this.rbP3.Text = "  ";
			this.rbP3.UseVisualStyleBackColor = false;
			this.rbP3.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP2
			// 
			this.rbP2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP2.AutoSize = true;
			this.rbP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(120)))), ((int)(((byte)(51)))));
			this.rbP2.Location = new System.Drawing.Point(75, 22);
			this.rbP2.Name = "rbP2";
			this.rbP2.Size = new System.Drawing.Size(23, 23);
			this.rbP2.TabIndex = 16;
			this.rbP2.Text = "  ";
			this.rbP2.UseVisualStyleBackColor = false;
			this.rbP2.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// rbP1
			// 
			this.rbP1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbP1.AutoSize = true;
			this.rbP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(67)))), ((int)(((byte)(58)))));
			this.rbP1.Location = new System.Drawing.Point(46, 22);
			this.rbP1.Name = "rbP1";
			this.rbP1.Size = new System.Drawing.Size(23, 23);
			this.rbP1.TabIndex = 15;
			this.rbP1.Text = "  ";
			this.rbP1.UseVisualStyleBackColor = false;
			this.rbP1.CheckedChanged += new System.EventHandler(this.PersonalColorChanged);
			// 
			// txtMiiCreator
			// 
			this.txtMiiCreator.Location = new System.Drawing.Point(87, 112);
			this.txtMiiCreator.MaxLength = 10;
			this.txtMiiCreator.Name = "txtMiiCreator";
			this.txtMiiCreator.Size = new System.Drawing.Size(160, 20);
			this.txtMiiCreator.TabIndex = 11;
			this.txtMiiCreator.TextChanged += new System.EventHandler(this.txtMiiCreator_TextChanged);
			// 
			// txtMiiName
			// 
			this.txtMiiName.Location = new System.Drawing.Point(87, 86);
			this.txtMiiName.MaxLength = 10;
			this.txtMiiName.Name = "txtMiiName";
			this.txtMiiName.Size = new System.Drawing.Size(160, 20);
			this.txtMiiName.TabIndex = 10;
			this.txtMiiName.TextChanged += new System.EventHandler(this.txtMiiName_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 115);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = "Mii Creator:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 89);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Mii Name:";
			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Location = new System.Drawing.Point(12, 37);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(37, 13);
			this.lblNombre.TabIndex = 1;
			this.lblNombre.Text = "Mii ID:";
			// 
			// txtSystemID
			// 
			this.txtSystemID.Enabled = false;
			this.txtSystemID.Location = new System.Drawing.Point(87, 60);
			this.txtSystemID.Name = "txtSystemID";
			this.txtSystemID.ReadOnly = true;
			this.txtSystemID.Size = new System.Drawing.Size(186, 20);
			this.txtSystemID.TabIndex = 7;
			// 
			// txtMiiID
			// 
			this.txtMiiID.Enabled = false;
			this.txtMiiID.Location = new System.Drawing.Point(87, 34);
			this.txtMiiID.Name = "txtMiiID";
			this.txtMiiID.ReadOnly = true;
			this.txtMiiID.Size = new System.Drawing.Size(186, 20);
			this.txtMiiID.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "System ID:";
			// 
			// tbOtros
			// 
			this.tbOtros.Controls.Add(this.btnCreatorA);
			this.tbOtros.Controls.Add(this.btnNameA);
			this.tbOtros.Controls.Add(this.cbCopy2);
			this.tbOtros.Controls.Add(this.cbEspecial2);
			this.tbOtros.Controls.Add(this.cbSharing2);
			this.tbOtros.Controls.Add(this.btnEdit);
			this.tbOtros.Controls.Add(this.cbFavorito2);
			this.tbOtros.Controls.Add(this.label12);
			this.tbOtros.Controls.Add(this.cmbMes2);
			this.tbOtros.Controls.Add(this.label11);
			this.tbOtros.Controls.Add(this.cmbDia2);
			this.tbOtros.Controls.Add(this.label10);
			this.tbOtros.Controls.Add(this.cmbGender2);
			this.tbOtros.Controls.Add(this.label8);
			this.tbOtros.Controls.Add(this.grpColorAll);
			this.tbOtros.Controls.Add(this.btnDelete);
			this.tbOtros.Controls.Add(this.btnSetPersonal);
			this.tbOtros.Controls.Add(this.btnOwnership);
			this.tbOtros.Controls.Add(this.txtMiiCreator2);
			this.tbOtros.Controls.Add(this.txtMiiName2);
			this.tbOtros.Controls.Add(this.label5);
			this.tbOtros.Controls.Add(this.label4);
			this.tbOtros.Controls.Add(this.txtSystemID2);
			this.tbOtros.Controls.Add(this.txtMiiID2);
			this.tbOtros.Controls.Add(this.label3);
			this.tbOtros.Controls.Add(this.label1);
			this.tbOtros.Controls.Add(this.cmbMiiList);
			this.tbOtros.Location = new System.Drawing.Point(4, 22);
			this.tbOtros.Name = "tbOtros";
			this.tbOtros.Padding = new System.Windows.Forms.Padding(3);
			this.tbOtros.Size = new System.Drawing.Size(286, 414);
			this.tbOtros.TabIndex = 1;
			this.tbOtros.Text = "All Miis";
			this.tbOtros.UseVisualStyleBackColor = true;
			// 
			// btnCreatorA
			// 
			this.btnCreatorA.Enabled = false;
			this.btnCreatorA.Image = global::_3dsMiiEditor.Properties.Resources.SaveIcon;
			this.btnCreatorA.Location = new System.Drawing.Point(251, 123);
			this.btnCreatorA.Name = "btnCreatorA";
			this.btnCreatorA.Size = new System.Drawing.Size(22, 22);
			this.btnCreatorA.TabIndex = 34;
			this.btnCreatorA.UseVisualStyleBackColor = true;
			this.btnCreatorA.Click += new System.EventHandler(this.btnCreatorA_Click);
			// 
			// btnNameA
			// 
			this.btnNameA.Enabled = false;
			this.btnNameA.Image = global::_3dsMiiEditor.Properties.Resources.SaveIcon;
			this.btnNameA.Location = new System.Drawing.Point(251, 97);
			this.btnNameA.Name = "btnNameA";
			this.btnNameA.Size = new System.Drawing.Size(22, 22);
			this.btnNameA.TabIndex = 33;
			this.btnNameA.UseVisualStyleBackColor = true;
			this.btnNameA.Click += new System.EventHandler(this.btnNameA_Click);
			// 
			// cbCopy2
			// 
			this.cbCopy2.AutoSize = true;
			this.cbCopy2.Enabled = false;
			this.cbCopy2.Location = new System.Drawing.Point(217, 298);
			this.cbCopy2.Name = "cbCopy2";
			this.cbCopy2.Size = new System.Drawing.Size(50, 17);
			this.cbCopy2.TabIndex = 31;
			this.cbCopy2.Text = "Copy";
			this.cbCopy2.UseVisualStyleBackColor = true;
			this.cbCopy2.CheckedChanged += new System.EventHandler(this.cbCopy2_CheckedChanged);
			// 
			// cbEspecial2
			// 
			this.cbEspecial2.AutoSize = true;
			this.cbEspecial2.Enabled = false;
			this.cbEspecial2.Location = new System.Drawing.Point(150, 298);
			this.cbEspecial2.Name = "cbEspecial2";
			this.cbEspecial2.Size = new System.Drawing.Size(61, 17);
			this.cbEspecial2.TabIndex = 30;
			this.cbEspecial2.Text = "Special";
			this.cbEspecial2.UseVisualStyleBackColor = true;
			this.cbEspecial2.CheckedChanged += new System.EventHandler(this.cbEspecial2_CheckedChanged);
			// 
			// cbSharing2
			// 
			this.cbSharing2.AutoSize = true;
			this.cbSharing2.Enabled = false;
			this.cbSharing2.Location = new System.Drawing.Point(82, 298);
			this.cbSharing2.Name = "cbSharing2";
			this.cbSharing2.Size = new System.Drawing.Size(62, 17);
			this.cbSharing2.TabIndex = 29;
			this.cbSharing2.Text = "Sharing";
			this.cbSharing2.UseVisualStyleBackColor = true;
			this.cbSharing2.CheckedChanged += new System.EventHandler(this.cbSharing2_CheckedChanged);
			// 
			// btnEdit
			// 
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(12, 321);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(261, 23);
			this.btnEdit.TabIndex = 28;
			this.btnEdit.Text = "Edit appearance";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.BtnEditClick);
			// 
			// cbFavorito2
			// 
			this.cbFavorito2.AutoSize = true;
			this.cbFavorito2.Enabled = false;
			this.cbFavorito2.Location = new System.Drawing.Point(12, 298);
			this.cbFavorito2.Name = "cbFavorito2";
			this.cbFavorito2.Size = new System.Drawing.Size(64, 17);
			this.cbFavorito2.TabIndex = 27;
			this.cbFavorito2.Text = "Favorite";
			this.cbFavorito2.UseVisualStyleBackColor = true;
			this.cbFavorito2.CheckedChanged += new System.EventHandler(this.cbFavorito2_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 274);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 13);
			this.label12.TabIndex = 20;
			this.label12.Text = "Birthday:";
			// 
			// cmbMes2
			// 
			this.cmbMes2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMes2.FormattingEnabled = true;
			this.cmbMes2.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "Clear"});
			this.cmbMes2.Location = new System.Drawing.Point(228, 271);
			this.cmbMes2.Name = "cmbMes2";
			this.cmbMes2.Size = new System.Drawing.Size(45, 21);
			this.cmbMes2.TabIndex = 19;
			this.cmbMes2.SelectedIndexChanged += new System.EventHandler(this.CmbMes2SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(182, 274);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 13);
			this.label11.TabIndex = 18;
			this.label11.Text = "Month:";
			// 
			// cmbDia2
			// 
			this.cmbDia2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDia2.FormattingEnabled = true;
			this.cmbDia2.Location = new System.Drawing.Point(123, 271);
			this.cmbDia2.Name = "cmbDia2";
			this.cmbDia2.Size = new System.Drawing.Size(45, 21);
			this.cmbDia2.TabIndex = 17;
			this.cmbDia2.SelectedIndexChanged += new System.EventHandler(this.cmbDia2_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(88, 274);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 13);
			this.label10.TabIndex = 16;
			this.label10.Text = "Day:";
			// 
			// cmbGender2
			// 
			this.cmbGender2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGender2.FormattingEnabled = true;
			this.cmbGender2.Items.AddRange(new object[] {
            "Male",
            "Female"});
			this.cmbGender2.Location = new System.Drawing.Point(88, 244);
			this.cmbGender2.Name = "cmbGender2";
			this.cmbGender2.Size = new System.Drawing.Size(185, 21);
			this.cmbGender2.TabIndex = 15;
			this.cmbGender2.SelectedIndexChanged += new System.EventHandler(this.cmbGender2_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 247);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(45, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Gender:";
			// 
			// grpColorAll
			// 
			this.grpColorAll.Controls.Add(this.rb12);
			this.grpColorAll.Controls.Add(this.rb11);
			this.grpColorAll.Controls.Add(this.rb10);
			this.grpColorAll.Controls.Add(this.rb9);
			this.grpColorAll.Controls.Add(this.rb8);
			this.grpColorAll.Controls.Add(this.rb7);
			this.grpColorAll.Controls.Add(this.rb6);
			this.grpColorAll.Controls.Add(this.rb5);
			this.grpColorAll.Controls.Add(this.rb4);
			this.grpColorAll.Controls.Add(this.rb3);
			this.grpColorAll.Controls.Add(this.rb2);
			this.grpColorAll.Controls.Add(this.rb1);
			this.grpColorAll.Location = new System.Drawing.Point(12, 151);
			this.grpColorAll.Name = "grpColorAll";
			this.grpColorAll.Size = new System.Drawing.Size(261, 87);
			this.grpColorAll.TabIndex = 8;
			this.grpColorAll.TabStop = false;
			this.grpColorAll.Text = "Color";
			// 
			// rb12
			// 
			this.rb12.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb12.AutoSize = true;
			this.rb12.BackColor = System.Drawing.Color.Black;
			this.rb12.Location = new System.Drawing.Point(191, 51);
			this.rb12.Name = "rb12";
			this.rb12.Size = new System.Drawing.Size(23, 23);
			this.rb12.TabIndex = 26;
			this.rb12.TabStop = true;
			this.rb12.Text = "  ";
			this.rb12.UseVisualStyleBackColor = false;
			this.rb12.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb11
			// 
			this.rb11.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb11.AutoSize = true;
			this.rb11.BackColor = System.Drawing.Color.White;
			this.rb11.Location = new System.Drawing.Point(162, 51);
			this.rb11.Name = "rb11";
			this.rb11.Size = new System.Drawing.Size(23, 23);
			this.rb11.TabIndex = 25;
			this.rb11.TabStop = true;
			this.rb11.Text = "  ";
			this.rb11.UseVisualStyleBackColor = false;
			this.rb11.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb10
			// 
			this.rb10.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb10.AutoSize = true;
			this.rb10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(99)))), ((int)(((byte)(60)))));
			this.rb10.Location = new System.Drawing.Point(133, 51);
			this.rb10.Name = "rb10";
			this.rb10.Size = new System.Drawing.Size(23, 23);
			this.rb10.TabIndex = 24;
			this.rb10.TabStop = true;
			this.rb10.Text = "  ";
			this.rb10.UseVisualStyleBackColor = false;
			this.rb10.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb9
			// 
			this.rb9.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb9.AutoSize = true;
			this.rb9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(46)))), ((int)(((byte)(190)))));
			this.rb9.Location = new System.Drawing.Point(104, 51);
			this.rb9.Name = "rb9";
			this.rb9.Size = new System.Drawing.Size(23, 23);
			this.rb9.TabIndex = 23;
			this.rb9.TabStop = true;
			this.rb9.Text = "  ";
			this.rb9.UseVisualStyleBackColor = false;
			this.rb9.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb8
			// 
			this.rb8.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb8.AutoSize = true;
			this.rb8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(77)))), ((int)(((byte)(182)))));
			this.rb8.Location = new System.Drawing.Point(75, 51);
			this.rb8.Name = "rb8";
			this.rb8.Size = new System.Drawing.Size(23, 23);
			this.rb8.TabIndex = 22;
			this.rb8.TabStop = true;
			this.rb8.Text = "  ";
			this.rb8.UseVisualStyleBackColor = false;
			this.rb8.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb7
			// 
			this.rb7.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb7.AutoSize = true;
			this.rb7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(206)))), ((int)(((byte)(255)))));
			this.rb7.Location = new System.Drawing.Point(46, 51);
			this.rb7.Name = "rb7";
			this.rb7.Size = new System.Drawing.Size(23, 23);
			this.rb7.TabIndex = 21;
			this.rb7.TabStop = true;
			this.rb7.Text = "  ";
			this.rb7.UseVisualStyleBackColor = false;
			this.rb7.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb6
			// 
			this.rb6.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb6.AutoSize = true;
			this.rb6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(80)))), ((int)(((byte)(205)))));
			this.rb6.Location = new System.Drawing.Point(191, 22);
			this.rb6.Name = "rb6";
			this.rb6.Size = new System.Drawing.Size(23, 23);
			this.rb6.TabIndex = 20;
			this.rb6.TabStop = true;
			this.rb6.Text = "  ";
			this.rb6.UseVisualStyleBackColor = false;
			this.rb6.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb5
			// 
			this.rb5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb5.AutoSize = true;
			this.rb5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(127)))), ((int)(((byte)(57)))));
			this.rb5.Location = new System.Drawing.Point(162, 22);
			this.rb5.Name = "rb5";
			this.rb5.Size = new System.Drawing.Size(23, 23);
			this.rb5.TabIndex = 19;
			this.rb5.TabStop = true;
			this.rb5.Text = "  ";
			this.rb5.UseVisualStyleBackColor = false;
			this.rb5.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb4
			// 
			this.rb4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb4.AutoSize = true;
			this.rb4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(226)))), ((int)(((byte)(88)))));
			this.rb4.Location = new System.Drawing.Point(133, 22);
			this.rb4.Name = "rb4";
			this.rb4.Size = new System.Drawing.Size(23, 23);
			this.rb4.TabIndex = 18;
			this.rb4.TabStop = true;
			this.rb4.Text = "  ";
			this.rb4.UseVisualStyleBackColor = false;
			this.rb4.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb3
			// 
			this.rb3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb3.AutoSize = true;
			this.rb3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(232)))), ((int)(((byte)(76)))));
			this.rb3.Location = new System.Drawing.Point(104, 22);
			this.rb3.Name = "rb3";
			this.rb3.Size = new System.Drawing.Size(23, 23);
			this.rb3.TabIndex = 17;
			this.rb3.TabStop = true;
			this.rb3.Text = "  ";
			this.rb3.UseVisualStyleBackColor = false;
			this.rb3.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb2
			// 
			this.rb2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb2.AutoSize = true;
			this.rb2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(120)))), ((int)(((byte)(51)))));
			this.rb2.Location = new System.Drawing.Point(75, 22);
			this.rb2.Name = "rb2";
			this.rb2.Size = new System.Drawing.Size(23, 23);
			this.rb2.TabIndex = 16;
			this.rb2.TabStop = true;
			this.rb2.Text = "  ";
			this.rb2.UseVisualStyleBackColor = false;
			this.rb2.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// rb1
			// 
			this.rb1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb1.AutoSize = true;
			this.rb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(67)))), ((int)(((byte)(58)))));
			this.rb1.Location = new System.Drawing.Point(46, 22);
			this.rb1.Name = "rb1";
			this.rb1.Size = new System.Drawing.Size(23, 23);
			this.rb1.TabIndex = 15;
			this.rb1.TabStop = true;
			this.rb1.Text = "  ";
			this.rb1.UseVisualStyleBackColor = false;
			this.rb1.CheckedChanged += new System.EventHandler(this.AllColorChanged);
			// 
			// btnDelete
			// 
			this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.ForeColor = System.Drawing.Color.Red;
			this.btnDelete.Location = new System.Drawing.Point(12, 379);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(261, 23);
			this.btnDelete.TabIndex = 13;
			this.btnDelete.Text = "Delete this Mii";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// btnSetPersonal
			// 
			this.btnSetPersonal.Enabled = false;
			this.btnSetPersonal.Location = new System.Drawing.Point(145, 350);
			this.btnSetPersonal.Name = "btnSetPersonal";
			this.btnSetPersonal.Size = new System.Drawing.Size(128, 23);
			this.btnSetPersonal.TabIndex = 11;
			this.btnSetPersonal.Text = "Set as personal Mii ";
			this.btnSetPersonal.UseVisualStyleBackColor = true;
			this.btnSetPersonal.Click += new System.EventHandler(this.BtnSetPersonalClick);
			// 
			// btnOwnership
			// 
			this.btnOwnership.Enabled = false;
			this.btnOwnership.Location = new System.Drawing.Point(12, 350);
			this.btnOwnership.Name = "btnOwnership";
			this.btnOwnership.Size = new System.Drawing.Size(127, 23);
			this.btnOwnership.TabIndex = 10;
			this.btnOwnership.Text = "Take ownership";
			this.btnOwnership.UseVisualStyleBackColor = true;
			this.btnOwnership.Click += new System.EventHandler(this.BtnOwnershipClick);
			// 
			// txtMiiCreator2
			// 
			this.txtMiiCreator2.Enabled = false;
			this.txtMiiCreator2.Location = new System.Drawing.Point(88, 125);
			this.txtMiiCreator2.MaxLength = 10;
			this.txtMiiCreator2.Name = "txtMiiCreator2";
			this.txtMiiCreator2.Size = new System.Drawing.Size(157, 20);
			this.txtMiiCreator2.TabIndex = 9;
			this.txtMiiCreator2.TextChanged += new System.EventHandler(this.txtMiiCreator2_TextChanged);
			// 
			// txtMiiName2
			// 
			this.txtMiiName2.Enabled = false;
			this.txtMiiName2.Location = new System.Drawing.Point(88, 99);
			this.txtMiiName2.MaxLength = 10;
			this.txtMiiName2.Name = "txtMiiName2";
			this.txtMiiName2.Size = new System.Drawing.Size(157, 20);
			this.txtMiiName2.TabIndex = 8;
			this.txtMiiName2.TextChanged += new System.EventHandler(this.txtMiiName2_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Mii Creator:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 102);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Mii Name:";
			// 
			// txtSystemID2
			// 
			this.txtSystemID2.Enabled = false;
			this.txtSystemID2.Location = new System.Drawing.Point(88, 73);
			this.txtSystemID2.Name = "txtSystemID2";
			this.txtSystemID2.ReadOnly = true;
			this.txtSystemID2.Size = new System.Drawing.Size(185, 20);
			this.txtSystemID2.TabIndex = 5;
			// 
			// txtMiiID2
			// 
			this.txtMiiID2.Enabled = false;
			this.txtMiiID2.Location = new System.Drawing.Point(88, 47);
			this.txtMiiID2.Name = "txtMiiID2";
			this.txtMiiID2.ReadOnly = true;
			this.txtMiiID2.Size = new System.Drawing.Size(185, 20);
			this.txtMiiID2.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "System ID:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Mii ID:";
			// 
			// cmbMiiList
			// 
			this.cmbMiiList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMiiList.FormattingEnabled = true;
			this.cmbMiiList.Location = new System.Drawing.Point(12, 16);
			this.cmbMiiList.Name = "cmbMiiList";
			this.cmbMiiList.Size = new System.Drawing.Size(261, 21);
			this.cmbMiiList.TabIndex = 1;
			this.cmbMiiList.SelectedIndexChanged += new System.EventHandler(this.CmbMiiListSelectedIndexChanged);
			// 
			// tbMisc
			// 
			this.tbMisc.Controls.Add(this.groupBox2);
			this.tbMisc.Location = new System.Drawing.Point(4, 22);
			this.tbMisc.Name = "tbMisc";
			this.tbMisc.Padding = new System.Windows.Forms.Padding(3);
			this.tbMisc.Size = new System.Drawing.Size(286, 414);
			this.tbMisc.TabIndex = 2;
			this.tbMisc.Text = "Miscellaneous";
			this.tbMisc.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnExportar);
			this.groupBox2.Controls.Add(this.button5);
			this.groupBox2.Controls.Add(this.btnImportar);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(274, 111);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Import/Export";
			// 
			// btnExportar
			// 
			this.btnExportar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExportar.ForeColor = System.Drawing.Color.DarkGreen;
			this.btnExportar.Location = new System.Drawing.Point(6, 19);
			this.btnExportar.Name = "btnExportar";
			this.btnExportar.Size = new System.Drawing.Size(262, 23);
			this.btnExportar.TabIndex = 0;
			this.btnExportar.Text = "Export Mii to file (.3dsmii)";
			this.btnExportar.UseVisualStyleBackColor = true;
			this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button5.ForeColor = System.Drawing.Color.Indigo;
			this.button5.Location = new System.Drawing.Point(6, 77);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(262, 23);
			this.button5.TabIndex = 3;
			this.button5.Text = "Import Mii from .mii/.mae (Wii)";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// btnImportar
			// 
			this.btnImportar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportar.ForeColor = System.Drawing.Color.MediumBlue;
			this.btnImportar.Location = new System.Drawing.Point(6, 48);
			this.btnImportar.Name = "btnImportar";
			this.btnImportar.Size = new System.Drawing.Size(262, 23);
			this.btnImportar.TabIndex = 1;
			this.btnImportar.Text = "Import Mii from file (.3dsmii)";
			this.btnImportar.UseVisualStyleBackColor = true;
			this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
			// 
			// toolTipOwnership
			// 
			this.toolTipOwnership.AutoPopDelay = 10000;
			this.toolTipOwnership.InitialDelay = 500;
			this.toolTipOwnership.ReshowDelay = 100;
			this.toolTipOwnership.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipOwnership.ToolTipTitle = "Take ownership";
			// 
			// errorSystemID
			// 
			this.errorSystemID.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorSystemID.ContainerControl = this;
			this.errorSystemID.Icon = ((System.Drawing.Icon)(resources.GetObject("errorSystemID.Icon")));
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 616);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(329, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 7;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(85, 17);
			this.toolStripStatusLabel1.Text = "by Galteto";
			// 
			// sfdGuardar
			// 
			this.sfdGuardar.DefaultExt = "dat";
			this.sfdGuardar.Filter = "DAT files|*.dat|All files|*.*";
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.SolidColorOnly = true;
			// 
			// Principal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(329, 638);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.grpMiis);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Principal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "3DS Mii Edit Tool";
			this.Load += new System.EventHandler(this.Principal_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Principal_KeyUp);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpMiis.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tbPersonal.ResumeLayout(false);
			this.tbPersonal.PerformLayout();
			this.grpColorP.ResumeLayout(false);
			this.grpColorP.PerformLayout();
			this.tbOtros.ResumeLayout(false);
			this.tbOtros.PerformLayout();
			this.grpColorAll.ResumeLayout(false);
			this.grpColorAll.PerformLayout();
			this.tbMisc.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorSystemID)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// Index into Keys of the last key matched so far; -1 means nothing is matched.
		/// </summary>
		private int mPosition = -1;
		public int Position
		{
			get { return mPosition; }
			private set { mPosition = value; }
		}
		/// <summary>
		/// This field hides the Keys enum inside member bodies, which is why each enum value is
		/// written fully qualified.
		/// </summary>
		private List<Keys> Keys = new List<Keys>() { System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.B, System.Windows.Forms.Keys.A };

		/// <summary>
		/// Steps through the ten-key sequence one key at a time. Trace: Up, Up, Up, Down gives
		/// Position 0, 1, 1 (the third Up keeps the match), then 2; after the final A, Position
		/// reaches 9, is reset to -1 and true is returned.
		/// </summary>
		public bool IsCompletedBy(Keys key)
		{
			// Position never exceeds 8 here because reaching 9 resets it below, so Position + 1
			// stays inside the list.
			if (Keys[Position + 1] == key)
			{
				Position += 1;
			}
			else if (!(Position == 1 && key == System.Windows.Forms.Keys.Up))
			{
				// The key broke the sequence, and it was not an extra Up after Up Up: an Up starts
				// a new match at 0, and any other key clears it.
				if (Keys[0] == key)
				{
					Position = 0;
				}
				else
				{
					Position = -1;
				}
			}

			// Resetting before returning lets the next key start a fresh match.
			if (Position == Keys.Count - 1)
			{
				Position = -1;
				return true;
			}

			return false;
		}

		/// <summary>
		/// The tooltip text is set here because InitializeComponent gives the tooltip no text.
		/// </summary>
		public Principal()
		{
			InitializeComponent();
			toolTipOwnership.SetToolTip(btnOwnership, "Taking ownership of this Mii will change\nits System ID to match yours,\nallowing you to edit it.");

			// Each swatch's Name is overwritten with its colour index so the colour handlers can
			// read it with Convert.ToInt32; rbP1 to rbP12 and rb1 to rb12 map to 0 to 11, matching
			// the switches in cargarDatos and CmbMiiListSelectedIndexChanged.
			rbP1.Name = "0";
			rbP2.Name = "1";
			rbP3.Name = "2";
			rbP4.Name = "3";
			rbP5.Name = "4";
			rbP6.Name = "5";
			rbP7.Name = "6";
			rbP8.Name = "7";
			rbP9.Name = "8";
			rbP10.Name = "9";
			rbP11.Name = "10";
			rbP12.Name = "11";

			rb1.Name = "0";
			rb2.Name = "1";
			rb3.Name = "2";
			rb4.Name = "3";
			rb5.Name = "4";
			rb6.Name = "5";
			rb7.Name = "6";
			rb8.Name = "7";
			rb9.Name = "8";
			rb10.Name = "9";
			rb11.Name = "10";
			rb12.Name = "11";
		}

		private void BtnAbrirDialogoClick(object sender, EventArgs e)
		{
			if (ofdAbrir.ShowDialog(this) == DialogResult.OK)
			{
				// InitialDirectory is never set in this class, so the path comes from FileName.
				string ruta = ofdAbrir.InitialDirectory+ofdAbrir.FileName;
				try
				{
					CFL_DB = null;
					CFL_DB = File.ReadAllBytes(ruta);
				
					// Only the exact size is checked; any other length shows a message and leaves
					// txtRuta unchanged.
					if (CFL_DB.Length == 310560)
					{
						txtRuta.Text = ruta;
						
						// isLoading stops the month, day, sharing and special handlers from writing
						// half-loaded values back into the Miis while the controls are being filled.
						isLoading = true;
						cargarDatos();
						isLoading = false;
						
						MessageBox.Show("CFL_DB.dat file loaded succesfully.");
						// Enabled only after a load succeeds; a failed read lands in the catch and
						// shows the exception message.
						grpMiis.Enabled = true;
					}
					else
					{
						MessageBox.Show("Invalid CFL_DB.dat file.");
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// Rebuilds all decoded state from CFL_DB: it clears slots, Miis, Disponibilidad and the
		/// list, parses every record, then fills both tabs. Callers that change record order first
		/// write Miis back into CFL_DB, because this method reads only the buffer.
		/// </summary>
		private void cargarDatos()
		{	
			for (int i = 0; i < 10; i++)
			{
				for (int j = 0; j < 10; j++)
				{
					slots[i,j] = false;
				}
			}
			
			grpColorP.ForeColor = SystemColors.ControlText;
			grpColorAll.ForeColor = SystemColors.ControlText;
			Miis.Clear();
			Disponibilidad.Clear();
			cmbMiiList.Items.Clear();
			
			// The payload data starts at 0x8.
			for (int c = 8; c+92 < 9207; c+=92)
			{
				// c runs 8, 100, …, 9024, which gives 99 records; the last one ends at byte 9115.
				byte[] miiData = new byte[92];
				for (int i = 0; i < 92; i++)
					miiData[i] = CFL_DB[c + i];
				Mii m = new Mii(miiData);
				// Set before extractData and from Miis.Count, so it always equals this Mii's index
				// in Miis.
				m._valueOnList = Miis.Count;
				m.extractData();
				Miis.Add(m);
				if (c-8 != 0) // No tomamos en cuenta el Mii personal
				{
					if (!m.getMiiID().Equals("00-00-00-00")) // Solo agregamos a la lista los Miis que no estén vacíos
					{
						cmbMiiList.Items.Add(m);
						slots[m._page,m._slot] = true;
					}
					else
					{
						// Empty records never appear in cmbMiiList and are only recorded as free
						// indexes.
						Disponibilidad.Add(m._valueOnList);
					}
				}
				else
				{
					// The personal record's slot is marked even when it reads as empty.
					slots[m._page,m._slot] = true;
				}
			}
			cmbMiiList.SelectedIndex = -1;
			// Called directly so the All Miis tab is cleared and disabled whether or not the
			// setter above raised the event.
			CmbMiiListSelectedIndexChanged(null, null);

			#region Datos del personalMii
			txtMiiID.Text = Miis[0].getMiiID();
			txtSystemID.Text = Miis[0].getSystemID();
			txtMiiName.Text = Miis[0].getNombre();
			txtMiiCreator.Text = Miis[0].getCreador();
			// The gender handler does not check isLoading, so this also writes record 0 back
			// through saveMiisToDB.
			cmbGender.SelectedIndex = Miis[0].getGender();
			
			try
			{
				// Month goes first, because its handler builds the day list that the day index
				// refers to. An index the combo cannot take throws, and the catch clears both.
				cmbMes.SelectedIndex = Miis[0].getMes();
				cmbDia.SelectedIndex = Miis[0].getDia();
			}
			catch
			{
				cmbMes.SelectedIndex = -1;
				cmbDia.SelectedIndex = -1;
			}
			
			// Setting the text boxes above fired TextChanged, which enabled these buttons; they
			// are turned off again so a fresh load shows nothing unsaved.
			btnNameP.Enabled = false;
			btnCreatorP.Enabled = false;
			
			// Only values 0 to 11 select a swatch; any other value leaves the earlier selection in
			// place.
			switch (Miis[0].getColor())
			{
				case 0:
					rbP1.Checked = true;
					break;
				case 1:
					rbP2.Checked = true;
					break;
				case 2:
					rbP3.Checked = true;
					break;
				case 3:
					rbP4.Checked = true;
					break;
				case 4:
					rbP5.Checked = true;
					break;
				case 5:
					rbP6.Checked = true;
					break;
				case 6:
					rbP7.Checked = true;
					break;
				case 7:
					rbP8.Checked = true;
					break;
				case 8:
					rbP9.Checked = true;
					break;
				case 9:
					rbP10.Checked = true;
					break;
				case 10:
					rbP11.Checked = true;
					break;
				case 11:
					rbP12.Checked = true;
					break;
			}
			// The file stores sharing as a disable flag, so the checkbox shows its inverse.
			cbFavorito.Checked = Miis[0].getFavorito();
			cbSharing.Checked = !Miis[0].getDisableSharing();
			cbEspecial.Checked = Miis[0].getSpecial();
			cbCopy.Checked = Miis[0]._copying;
			#endregion
		}

		/// <summary>
		/// The checksum is refreshed before the dialog opens, so CFL_DB is updated even if the
		/// dialog is cancelled.
		/// </summary>
		private void BtnGuardarClick(object sender, EventArgs e)
		{
			updateCRC();
			if (sfdGuardar.ShowDialog() == DialogResult.OK)
			{
				if (sfdGuardar.FileName.Trim().Equals(""))
				{
					MessageBox.Show("Please select a valid path.");
					return;
				}
				try
				{
					File.WriteAllBytes(sfdGuardar.FileName, CFL_DB);
					MessageBox.Show("All changes made to CFL_DB.dat were saved!");
				}
				catch (Exception)
				{
					MessageBox.Show("Something happened...");
				}
			}
		}

		/// <summary>
		/// Copies the selected Mii into the All Miis controls with isLoading set, so the guarded
		/// handlers don't write half-filled values back. Clearing the selection blanks and disables
		/// the tab instead.
		/// </summary>
		private void CmbMiiListSelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbMiiList.SelectedIndex >= 0)
			{
				isLoading = true;
				#region Datos del Mii seleccionado
				txtMiiID2.Text = ((Mii)cmbMiiList.SelectedItem).getMiiID();
				txtSystemID2.Text = ((Mii)cmbMiiList.SelectedItem).getSystemID();
				txtMiiName2.Text = ((Mii)cmbMiiList.SelectedItem).getNombre();
				txtMiiCreator2.Text = ((Mii)cmbMiiList.SelectedItem).getCreador();

				cmbGender2.SelectedIndex = ((Mii)cmbMiiList.SelectedItem).getGender();
				try
				{
					cmbMes2.SelectedIndex = ((Mii)cmbMiiList.SelectedItem).getMes();
					cmbDia2.SelectedIndex = ((Mii)cmbMiiList.SelectedItem).getDia();
				}
				catch
				{
					cmbMes2.SelectedIndex = -1;
					cmbDia2.SelectedIndex = -1;
				}
				cbFavorito2.Checked = ((Mii)cmbMiiList.SelectedItem).getFavorito();
				cbSharing2.Checked = !((Mii)cmbMiiList.SelectedItem).getDisableSharing();
				cbEspecial2.Checked = ((Mii)cmbMiiList.SelectedItem).getSpecial();
				cbCopy2.Checked = ((Mii)cmbMiiList.SelectedItem)._copying;
				btnCreatorA.Enabled = false;
				btnNameA.Enabled = false;

				switch (((Mii)cmbMiiList.SelectedItem).getColor())
				{
					case 0:
						rb1.Checked = true;
						break;
					case 1:
						rb2.Checked = true;
						break;
					case 2:
						rb3.Checked = true;
						break;
					case 3:
						rb4.Checked = true;
						break;
					case 4:
						rb5.Checked = true;
						break;
					case 5:
						rb6.Checked = true;
						break;
					case 6:
						rb7.Checked = true;
						break;
					case 7:
						rb8.Checked = true;
						break;
					case 8:
						rb9.Checked = true;
						break;
					case 9:
						rb10.Checked = true;
						break;
					case 10:
						rb11.Checked = true;
						break;
					case 11:
						rb12.Checked = true;
						break;
				}
				#endregion
				
				isLoading = false;
				
				// Enabling comes after isLoading is cleared; the guarded handlers write only on
				// later user changes.
				txtMiiName2.Enabled = true;
				txtMiiCreator2.Enabled = true;
				btnEdit.Enabled = true;
				btnOwnership.Enabled = true;
				btnSetPersonal.Enabled = true;
				btnDelete.Enabled = true;
				cmbGender2.Enabled = true;
				cmbDia2.Enabled = true;
				cmbMes2.Enabled = true;
				cbFavorito2.Enabled = true;
				cbSharing2.Enabled = true;
				cbEspecial2.Enabled = true;
				cbCopy2.Enabled = true;
				grpColorAll.Enabled = true;
			}
			else
			{
				grpColorAll.Enabled = false;
				txtMiiName2.Enabled = false;
				txtMiiCreator2.Enabled = false;
				#region Limpiando controles
				txtMiiID2.Clear();
				txtSystemID2.Clear();
				txtMiiName2.Clear();
				txtMiiCreator2.Clear();
				cmbGender2.SelectedIndex = -1;
				cmbMes2.SelectedIndex = -1;
				cmbDia2.SelectedIndex = -1;
				#endregion
				
				btnEdit.Enabled = false;
				btnOwnership.Enabled = false;
				btnSetPersonal.Enabled = false;
				btnDelete.Enabled = false;
				cmbGender2.Enabled = false;
				cmbDia2.Enabled = false;
				cmbMes2.Enabled = false;
				cbFavorito2.Enabled = false;
				cbSharing2.Enabled = false;
				cbEspecial2.Enabled = false;
				cbCopy2.Enabled = false;

				// Checking rb1 makes its group uncheck the other swatches, and unchecking it then
				// leaves none checked; AllColorChanged writes nothing because no Mii is selected.
				rb1.Checked = true;
				rb1.Checked = false;

				cbCopy2.Checked = false;
				cbSharing2.Checked = false;
				cbEspecial2.Checked = false;
				cbFavorito2.Checked = false;
			}
		}

		/// <summary>
		/// Opens the appearance editor on the personal Mii, calls saveData on what editMii returns,
		/// then copies all records and the checksum into CFL_DB.
		/// </summary>
		private void BtnEditPersonalClick(object sender, EventArgs e)
		{
			new Editor().editMii(Miis[0]).saveData();
			saveMiisToDB();
		}
		
		/// <summary>
		/// Writes every personal field from the controls in one pass, copies only record 0 to
		/// offset 8, refreshes the checksum and reloads. Names over 10 characters are refused with
		/// a message.
		/// </summary>
		private void BtnSavePersonalClick(object sender, EventArgs e)
		{
			if (txtMiiName.Text.Length <= 10 && txtMiiCreator.Text.Length <= 10)
			{
				Miis[0].setCreador(txtMiiCreator.Text);
				Miis[0].setNombre(txtMiiName.Text);
				Miis[0].setMiiID(txtMiiID.Text);
				Miis[0].setSystemID(txtSystemID.Text);
				
				Miis[0].setDia(cmbDia.SelectedIndex);
				Miis[0].setMes(cmbMes.SelectedIndex);
				
				Miis[0].setFavorito(cbFavorito.Checked);
				Miis[0].setDisableSharing(cbSharing.Checked);
				
				Miis[0].setGender(cmbGender.SelectedIndex);
				
				Miis[0].setColor(ColorPersonal);
				
				Miis[0].setFavorito(cbFavorito.Checked);
				// The later call, with the negated checkbox value, is the one that stays.
				Miis[0].setDisableSharing(!cbSharing.Checked);
				Miis[0].setSpecial(cbEspecial.Checked);
				Miis[0]._copying = cbCopy.Checked;
				
				Miis[0].saveData();
				
				for (int i = 0; i < 92; i++)
				{
					CFL_DB[8+i] = Miis[0]._miidata[i];
				}
				
				updateCRC();
				cargarDatos();
			}
			else
			{
				MessageBox.Show("Mii Name/Creator can't contain more than 10 characters");
			}
		}

		/// <summary>
		/// Replaces the selected Mii's System ID with the personal Mii's, then writes all records
		/// back and reloads. The list index is saved first because the reload recreates every Mii
		/// object.
		/// </summary>
		private void BtnOwnershipClick(object sender, EventArgs e)
		{
			int desactualizado = ((Mii)cmbMiiList.SelectedItem)._valueOnList;
			int desactualizado2 = cmbMiiList.SelectedIndex;
			Miis[desactualizado].setSystemID(txtSystemID.Text);
			Miis[desactualizado].saveData();
			
			int c = 8;
			int miisAdded = 0;
			while (c+92 < 9207)
			{
				byte[] miiData = Miis[miisAdded]._miidata;
				for (int i = 0; i < 92; i++)
					CFL_DB[c+i] = miiData[i];
				c += 92;
				miisAdded++;
			}
			updateCRC();
			cargarDatos();
			try
			{
				// The list keeps its order after a reload; if the index no longer exists the
				// setter throws and the catch clears the selection.
				cmbMiiList.SelectedIndex = desactualizado2;
			}
			catch (Exception)
			{
				cmbMiiList.SelectedIndex = -1;
			}
		}
		
		private void BtnSaveMiiClick(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Writes CFL_DB over the file that was opened, using txtRuta, after confirmation; the
		/// checksum is refreshed even if the answer is No.
		/// </summary>
		private void Button1Click(object sender, EventArgs e)
		{
			updateCRC();
			if (MessageBox.Show("Are you sure you want to overwrite your existing CFL_DB.dat?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				try
				{
					File.WriteAllBytes(txtRuta.Text, CFL_DB);
					MessageBox.Show("All changes made to CFL_DB.dat were saved!");
				}
				catch (Exception)
				{
					MessageBox.Show("Something happened...");
				}
			}
		}
		
		/// <summary>
		/// Writes CFL_DB to path after a Yes to message; it does not refresh the checksum itself.
		/// </summary>
		private void save(string path, string message)
		{
			if (MessageBox.Show(message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				try
				{
					File.WriteAllBytes(path, CFL_DB);
					MessageBox.Show("All changes made to CFL_DB.dat were saved!");
				}
				catch (Exception)
				{
					MessageBox.Show("Something happened...");
				}
			}
		}
		
		/// <summary>
		/// Passes the whole buffer to CRC.getCRC and stores the result high byte first. Example:
		/// 0x1A2B formats as "1A2B", splits into "1A" and "2B", and CFL_DB[0xC81E] = 0x1A,
		/// CFL_DB[0xC81F] = 0x2B.
		/// </summary>
		public void updateCRC()
		{
			string crc = CRC.getCRC(CFL_DB).ToString("X4");
			List<string> CRCsplit = split(crc, 2);
			byte[] CRCb = new byte[2];
			for (int i = 0; i < 2; i++)
				CRCb[i] = Convert.ToByte(CRCsplit[i], 16);
			// Only the first two chunks are used, so the bytes stay at 0xC81E and 0xC81F.
			for (int i = 0xC81E; i < CRCb.Length + 0xC81E; i++)
				CFL_DB[i] = CRCb[i-0xC81E];
		}
		
		/// <summary>
		/// Cuts value into pieces of chunkSize, with a shorter last piece. Example: ("ABCDE", 2)
		/// gives "AB", "CD", "E"; an empty string gives an empty list.
		/// </summary>
		public static List<string> split(string value, int chunkSize)
		{
			List<string> list = new List<string>();
			for (int i = 0; i < value.Length; i+=chunkSize)
			{
				if (i + chunkSize > value.Length)
					list.Add(value.Substring(i));
				else
					list.Add(value.Substring(i, chunkSize));
			}
			return list;
		}

		/// <summary>
		/// Swaps the selected Mii with Miis[0] in the list, so each record's data is written to the
		/// other's file position. Only the new personal Mii gets the System ID and saveData; the
		/// old personal Mii is written with its bytes unchanged.
		/// </summary>
		private void BtnSetPersonalClick(object sender, EventArgs e)
		{
			if (MessageBox.Show("This will swap this Mii with your personal Mii,\n are you sure you want to continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				Mii temp_mii = Miis[0];
				int desactualizado = ((Mii)cmbMiiList.SelectedItem)._valueOnList;
				int desactualizado2 = cmbMiiList.SelectedIndex;
				Miis[0] = Miis[desactualizado];
				Miis[desactualizado] = temp_mii;
				// txtSystemID still shows the previous personal Mii's System ID, since the reload
				// has not run yet.
				Miis[0].setSystemID(txtSystemID.Text);
				Miis[0].saveData();
				
				int c = 8;
				int miisAdded = 0;
				while (c+92 < 9207)
				{
					byte[] miiData = Miis[miisAdded]._miidata;
					for (int i = 0; i < 92; i++)
						CFL_DB[c+i] = miiData[i];
					c += 92;
					miisAdded++;
				}
				updateCRC();
				isLoading = true;
				cargarDatos();
				isLoading = false;
				try
				{
					cmbMiiList.SelectedIndex = desactualizado2;
				}
				catch (Exception)
				{
					cmbMiiList.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// delete acts on the Miis entry; then all records are written back and the list is rebuilt
		/// from the buffer.
		/// </summary>
		private void BtnDeleteClick(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete this Mii?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList].delete();
				
				int desactualizado2 = cmbMiiList.SelectedIndex;
				int c = 8;
				int miisAdded = 0;
				while (c+92 < 9207)
				{
					byte[] miiData = Miis[miisAdded]._miidata;
					for (int i = 0; i < 92; i++)
						CFL_DB[c+i] = miiData[i];
					c += 92;
					miisAdded++;
				}
				updateCRC();
				cargarDatos();
				try
				{
					// If the deleted record now reads as empty, the list is one shorter, so the
					// same index selects the next Mii, or throws when it was the last one and the
					// catch clears the selection.
					cmbMiiList.SelectedIndex = desactualizado2;
				}
				catch (Exception)
				{
					cmbMiiList.SelectedIndex = -1;
				}
			}
		}

		#region Madrugueados que me dieron sueño en la madrugada
		/// <summary>
		/// Rebuilds the day list for the chosen month, with 29 days for February, and keeps the old
		/// day where it fits. Example: day index 30 (the 31st), then April gives 30 items, so the
		/// index is clamped to 29.
		/// </summary>
		private void CmbMesSelectedIndexChanged(object sender, EventArgs e)
		{
			int diapasado = cmbDia.SelectedIndex;
			cmbDia.Items.Clear();
			switch (cmbMes.SelectedIndex)
			{
				case 0:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 1:
					for (int i = 1; i <= 29; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 2:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 3:
					for (int i = 1; i <= 30; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 4:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 5:
					for (int i = 1; i <= 30; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 6:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 7:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 8:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 9:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 10:
					for (int i = 1; i <= 30; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 11:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 12:
					// Choosing "Clear" resets the month, which raises this handler again with
					// index -1; the day list stays empty and the day ends at -1.
					cmbMes.SelectedIndex = -1;
					break;
			}
			if (diapasado >= cmbDia.Items.Count)
			{
				cmbDia.SelectedIndex = cmbDia.Items.Count-1;
			}
			else if (diapasado < 0)
			{
				cmbDia.SelectedIndex = -1;
			}
			else
			{
				cmbDia.SelectedIndex = diapasado;
			}
			
			// Skipped while loading, so filling the controls does not write the month and day
			// back.
			if (!isLoading)
			{
				Miis[0].setMes(cmbMes.SelectedIndex);
				Miis[0].setDia(cmbDia.SelectedIndex);
				Miis[0].saveData();
				saveMiisToDB();
			}
		}

		/// <summary>
		/// Same rebuild as CmbMesSelectedIndexChanged, for the selected Mii; it writes only when a
		/// Mii is selected and nothing is loading.
		/// </summary>
		private void CmbMes2SelectedIndexChanged(object sender, EventArgs e)
		{
			int diapasado = cmbDia2.SelectedIndex;
			cmbDia2.Items.Clear();
			switch (cmbMes2.SelectedIndex)
			{
				case 0:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 1:
					for (int i = 1; i <= 29; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 2:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 3:
					for (int i = 1; i <= 30; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 4:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 5:
					for (int i = 1; i <= 30; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 6:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 7:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 8:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 9:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 10:
					for (int i = 1; i <= 30; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 11:
					for (int i = 1; i <= 31; i++)
					{
						cmbDia2.Items.Add(i.ToString().PadLeft(2,'0'));
					}
					break;
				case 12:
					cmbMes2.SelectedIndex = -1;
					break;
			}
			if (diapasado >= cmbDia2.Items.Count)
			{
				cmbDia2.SelectedIndex = cmbDia2.Items.Count-1;
			}
			else if (diapasado < 0)
			{
				cmbDia2.SelectedIndex = -1;
			}
			else
			{
				cmbDia2.SelectedIndex = diapasado;
			}
			
			if (!isLoading)
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem).setMes(cmbMes2.SelectedIndex);
				((Mii)cmbMiiList.SelectedItem).setDia(cmbDia2.SelectedIndex);
				((Mii)cmbMiiList.SelectedItem).saveData();
				// cargarDatos puts the same instance in both the list control and Miis, so this
				// stores back the object already held there.
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}
		#endregion Madrugueados que me dieron sueño en la madrugada

		/// <summary>
		/// Sets the group's text colour to the swatch colour and stores the swatch's index into the
		/// personal Mii. This handler does not check Checked or isLoading.
		/// </summary>
		private void PersonalColorChanged(object sender, EventArgs e)
		{
			grpColorP.ForeColor = ((RadioButton)sender).BackColor;
			ColorPersonal = Convert.ToInt32(((RadioButton)sender).Name);
			Miis[0].setColor(ColorPersonal);
			Miis[0].saveData();
			saveMiisToDB();
		}
		
		/// <summary>
		/// Writes only when a Mii is selected, so clearing the swatches with nothing selected
		/// changes nothing.
		/// </summary>
		private void AllColorChanged(object sender, EventArgs e)
		{
			if (cmbMiiList.SelectedIndex >= 0)
			{
				grpColorAll.ForeColor = ((RadioButton)sender).BackColor;
				ColorAll = Convert.ToInt32(((RadioButton)sender).Name);
				((Mii)cmbMiiList.SelectedItem).setColor(ColorAll);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}

		/// <summary>
		/// Edits the Miis entry found through _valueOnList, which is the same object as the
		/// selected item.
		/// </summary>
		private void BtnEditClick(object sender, EventArgs e)
		{
			new Editor().editMii(Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList]).saveData();
			saveMiisToDB();
		}

		/// <summary>
		/// Hands the whole list, personal Mii included, to the export dialog.
		/// </summary>
		private void btnExportar_Click(object sender, EventArgs e)
		{
			new ExportMii(Miis).ShowDialog();
		}

		/// <summary>
		/// Special and sharing exclude each other: checking one unchecks the other, and that
		/// handler unchecks nothing back, so they do not loop. Both flags are then written
		/// together.
		/// </summary>
		private void cbEspecial_CheckedChanged(object sender, EventArgs e)
		{
			if (cbEspecial.Checked)
			{
				cbSharing.Checked = false;
			}
			if (!isLoading)
			{
				Miis[0].setDisableSharing(!cbSharing.Checked);
				Miis[0].setSpecial(cbEspecial.Checked);
				Miis[0].saveData();
				saveMiisToDB();
			}
		}
		
		private void cbEspecial2_CheckedChanged(object sender, EventArgs e)
		{
			if (cbEspecial2.Checked)
			{
				cbSharing2.Checked = false;
			}
			if (!isLoading)
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem).setDisableSharing(!cbSharing2.Checked);
				((Mii)cmbMiiList.SelectedItem).setSpecial(cbEspecial2.Checked);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}

		/// <summary>
		/// Mirror of cbEspecial2_CheckedChanged, starting from the sharing box.
		/// </summary>
		private void cbSharing2_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSharing2.Checked)
			{
				cbEspecial2.Checked = false;
			}
			if (!isLoading)
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem).setDisableSharing(!cbSharing2.Checked);
				((Mii)cmbMiiList.SelectedItem).setSpecial(cbEspecial2.Checked);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}

		private void cbSharing_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSharing.Checked)
			{
				cbEspecial.Checked = false;
			}
			if (!isLoading)
			{
				Miis[0].setDisableSharing(!cbSharing.Checked);
				Miis[0].setSpecial(cbEspecial.Checked);
				Miis[0].saveData();
				saveMiisToDB();
			}
		}

		/// <summary>
		/// ImportMii gets the occupied slots and free record indexes and returns the list to use.
		/// The copy loop reads 99 entries, so that list must hold at least that many. The checksum
		/// is not updated here; both save buttons refresh it before writing.
		/// </summary>
		private void btnImportar_Click(object sender, EventArgs e)
		{
			Miis = new ImportMii().importMii(slots, Miis, Disponibilidad);
			int c = 8;
			int miisAdded = 0;
			while (c+92 < 9207)
			{
				byte[] miiData = Miis[miisAdded]._miidata;
				for (int i = 0; i < 92; i++)
					CFL_DB[c+i] = miiData[i];
				c += 92;
				miisAdded++;
			}
			cargarDatos();
		}

		private void button5_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Not yet implemented");
		}
		
		private void Principal_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// KeyPreview is on, so keys released in child controls reach this handler too.
		/// </summary>
		private void Principal_KeyUp(object sender, KeyEventArgs e)
		{
			if (IsCompletedBy(e.KeyCode))
			{
				MessageBox.Show("You've just achieved absolutely nothing!!!", ":D");
			}
		}

		/// <summary>
		/// Typing only enables the save icon; the name is stored when btnNameP is clicked.
		/// </summary>
		private void txtMiiName_TextChanged(object sender, EventArgs e)
		{
			btnNameP.Enabled = true;
		}

		/// <summary>
		/// Unlike the name, an empty creator is accepted.
		/// </summary>
		private void btnCreatorP_Click(object sender, EventArgs e)
		{
			if (txtMiiCreator.Text.Length > 10)
			{
				MessageBox.Show("Mii Creator cannot have more than 10 characters.");
			}
			else
			{
				Miis[0].setCreador(txtMiiCreator.Text);
				Miis[0].saveData();
				saveMiisToDB();
				MessageBox.Show("Mii Creator saved");
				btnCreatorP.Enabled = false;
			}
		}

		private void txtMiiCreator_TextChanged(object sender, EventArgs e)
		{
			btnCreatorP.Enabled = true;
		}
		
		/// <summary>
		/// The name must be 1 to 10 characters; it is stored only when valid, and the button is
		/// then disabled again.
		/// </summary>
		private void btnNameP_Click(object sender, EventArgs e)
		{
			if (txtMiiName.Text.Length < 1)
			{
				MessageBox.Show("Mii Name cannot have less than 1 character.");
			}
			else if (txtMiiName.Text.Length > 10)
			{
				MessageBox.Show("Mii Name cannot have more than 10 characters.");
			}
			else
			{
				Miis[0].setNombre(txtMiiName.Text);
				Miis[0].saveData();
				saveMiisToDB();
				MessageBox.Show("Mii Name saved.");
				btnNameP.Enabled = false;
			}
		}
		
		/// <summary>
		/// The one write-back path used by most handlers: copies Miis[0..98]._miidata into CFL_DB
		/// at 8 + 92·k, then refreshes the checksum. Miis must hold at least 99 entries, or the
		/// index throws.
		/// </summary>
		private void saveMiisToDB()
		{
			int c = 8;
			int miisAdded = 0;
			while (c+92 < 9207)
			{
				byte[] miiData = Miis[miisAdded]._miidata;
				for (int i = 0; i < 92; i++)
					CFL_DB[c+i] = miiData[i];
				c += 92;
				miisAdded++;
			}
			updateCRC();
		}

		/// <summary>
		/// No isLoading check: every change to the index, including -1, is written into the
		/// personal Mii.
		/// </summary>
		private void cmbGender_SelectedIndexChanged(object sender, EventArgs e)
		{
			Miis[0].setGender(cmbGender.SelectedIndex);
			Miis[0].saveData();
			saveMiisToDB();
		}

		/// <summary>
		/// Writes the month together with the day, so both always reach the Mii from the controls'
		/// current state.
		/// </summary>
		private void cmbDia_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				Miis[0].setDia(cmbDia.SelectedIndex);
				Miis[0].setMes(cmbMes.SelectedIndex);
				Miis[0].saveData();
				saveMiisToDB();
			}
		}

		/// <summary>
		/// Favorite and copy are written at once; neither checks isLoading.
		/// </summary>
		private void cbFavorito_CheckedChanged(object sender, EventArgs e)
		{
			Miis[0].setFavorito(cbFavorito.Checked);
			Miis[0].saveData();
			saveMiisToDB();
		}

		private void cbCopy_CheckedChanged(object sender, EventArgs e)
		{
			Miis[0]._copying = cbCopy.Checked;
			Miis[0].saveData();
			saveMiisToDB();
		}

		private void txtMiiName2_TextChanged(object sender, EventArgs e)
		{
			btnNameA.Enabled = true;
		}
		
		private void txtMiiCreator2_TextChanged(object sender, EventArgs e)
		{
			btnCreatorA.Enabled = true;
		}
		
		/// <summary>
		/// Sets the name through Miis and saves through the list item, which is the same object,
		/// then reassigns SelectedItem to that object.
		/// </summary>
		private void btnNameA_Click(object sender, EventArgs e)
		{
			if (txtMiiName2.Text.Length < 1)
			{
				MessageBox.Show("Mii Name cannot have less than 1 character.");
			}
			else if (txtMiiName2.Text.Length > 10)
			{
				MessageBox.Show("Mii Name cannot have more than 10 characters.");
			}
			else
			{
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList].setNombre(txtMiiName2.Text);
				((Mii)cmbMiiList.SelectedItem).saveData();
				cmbMiiList.SelectedItem = Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList];
				saveMiisToDB();
				MessageBox.Show("Mii Name saved.");
				btnNameA.Enabled = false;
			}
		}

		private void btnCreatorA_Click(object sender, EventArgs e)
		{
			if (txtMiiCreator2.Text.Length > 10)
			{
				MessageBox.Show("Mii Creator cannot have more than 10 characters.");
			}
			else
			{
				((Mii)cmbMiiList.SelectedItem).setCreador(txtMiiCreator2.Text);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
				MessageBox.Show("Mii Creator saved");
				btnCreatorA.Enabled = false;
			}
		}

		/// <summary>
		/// Guarded only by the selection, so filling the tab with a Mii's gender writes that value
		/// straight back.
		/// </summary>
		private void cmbGender2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem).setGender(cmbGender2.SelectedIndex);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}

		private void cmbDia2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem).setDia(cmbDia2.SelectedIndex);
				((Mii)cmbMiiList.SelectedItem).setMes(cmbMes2.SelectedIndex);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}

		private void cbFavorito2_CheckedChanged(object sender, EventArgs e)
		{
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem).setFavorito(cbFavorito2.Checked);
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}

		private void cbCopy2_CheckedChanged(object sender, EventArgs e)
		{
			if (cmbMiiList.SelectedIndex >= 0)
			{
				((Mii)cmbMiiList.SelectedItem)._copying = cbCopy2.Checked;
				((Mii)cmbMiiList.SelectedItem).saveData();
				Miis[((Mii)cmbMiiList.SelectedItem)._valueOnList] = ((Mii)cmbMiiList.SelectedItem);
				saveMiisToDB();
			}
		}
	}
}
