/*
 * Windows Forms dialog that edits a Mii object. editMii stores the object, loadData copies its
 * values into two trackbars and several radio-button groups, and the dialog then runs modally.
 * Each option group is a container of radio buttons whose names end in a 1-based number. The
 * getters scan a container and parse that number from the checked button's name to get a 0-based
 * index, and the setters do the reverse. Change handlers write each edit straight back through
 * _mii's setters rather than on close. Hair styles (12 pages) and eyebrows (2 pages) are shown 12
 * buttons at a time, with page counters that wrap around.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace _3dsMiiEditor
{
	public partial class Editor : Form
	{
		/// <summary>
		/// Object being edited; editMii assigns it, and loadData and every change handler
		/// dereference it.
		/// </summary>
		private Mii _mii;
		private IContainer components;
		private TabControl tbpEditor;
		private TabPage tbMenu1;
		private TabPage tbMenu2;
		private TabPage tbMenu3;
		private TabPage tbMenu4;
		private TabPage tbMenu5;
		private TabPage tbMenu6;
		private TabPage tbMenu7;
		private TabPage tbMenu8;
		private ImageList imgMenu;
		private Label lblFocus;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private TrackBar tBHeight;
		private TrackBar tbWidth;
		private PictureBox pictureBox4;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private TabControl tcMenu1;
		private TabPage tbFace;
		private TabPage tbMakeup;
		private TabPage tbWrinkles;
		private ImageList imgMenu1;
		private RadioButton rbSkin6;
		private RadioButton rbSkin5;
		private RadioButton rbSkin4;
		private RadioButton rbSkin3;
		private RadioButton rbSkin2;
		private RadioButton rbSkin1;
		private RadioButton rbShape1;
		private RadioButton rbShape12;
		private RadioButton rbShape9;
		private RadioButton rbShape6;
		private RadioButton rbShape11;
		private RadioButton rbShape8;
		private RadioButton rbShape5;
		private RadioButton rbShape10;
		private RadioButton rbShape7;
		private RadioButton rbShape4;
		private RadioButton rbShape3;
		private RadioButton rbShape2;
		private RadioButton rbMakeUp12;
		private RadioButton rbMakeUp9;
		private RadioButton rbMakeUp6;
		private RadioButton rbMakeUp11;
		private RadioButton rbMakeUp8;
		private RadioButton rbMakeUp5;
		private RadioButton rbMakeUp10;
		private RadioButton rbMakeUp7;
		private RadioButton rbMakeUp4;
		private RadioButton rbMakeUp3;
		private RadioButton rbMakeUp2;
		private RadioButton rbMakeUp1;
		private RadioButton rbWrinkles12;
		private RadioButton rbWrinkles9;
		private RadioButton rbWrinkles6;
		private RadioButton rbWrinkles11;
		private RadioButton rbWrinkles8;
		private RadioButton rbWrinkles5;
		private RadioButton rbWrinkles10;
		private RadioButton rbWrinkles7;
		private RadioButton rbWrinkles4;
		private RadioButton rbWrinkles3;
		private RadioButton rbWrinkles2;
		private RadioButton rbWrinkles1;
		private GroupBox grpHairStyle;
		private RadioButton rbHairStyle12;
		private RadioButton rbHairStyle11;
		private RadioButton rbHairStyle10;
		private RadioButton rbHairStyle9;
		private RadioButton rbHairStyle8;
		private RadioButton rbHairStyle7;
		private RadioButton rbHairStyle6;
		private RadioButton rbHairStyle5;
		private RadioButton rbHairStyle4;
		private RadioButton rbHairStyle3;
		private RadioButton rbHairStyle2;
		private RadioButton rbHairStyle1;
		private Button btnLeftHair;
		private Button btnRightHair;
		private Label lblPageHairStyle;
		private RadioButton rbHairColor8;
		private RadioButton rbHairColor7;
		private RadioButton rbHairColor6;
		private RadioButton rbHairColor5;
		private RadioButton rbHairColor4;
		private RadioButton rbHairColor3;
		private RadioButton rbHairColor2;
		private RadioButton rbHairColor1;
		private RadioButton rbHairStyle24;
		private RadioButton rbHairStyle23;
		private RadioButton rbHairStyle22;
		private RadioButton rbHairStyle21;
		private RadioButton rbHairStyle20;
		private RadioButton rbHairStyle19;
		private RadioButton rbHairStyle18;
		private RadioButton rbHairStyle17;
		private RadioButton rbHairStyle16;
		private RadioButton rbHairStyle15;
		private RadioButton rbHairStyle14;
		private RadioButton rbHairStyle13;
		private RadioButton rbHairStyle36;
		private RadioButton rbHairStyle35;
		private RadioButton rbHairStyle34;
		private RadioButton rbHairStyle33;
		private RadioButton rbHairStyle32;
		private RadioButton rbHairStyle31;
		private RadioButton rbHairStyle30;
		private RadioButton rbHairStyle29;
		private RadioButton rbHairStyle28;
		private RadioButton rbHairStyle27;
		private RadioButton rbHairStyle26;
		private RadioButton rbHairStyle25;
		private RadioButton rbHairStyle48;
		private RadioButton rbHairStyle47;
		private RadioButton rbHairStyle46;
		private RadioButton rbHairStyle45;
		private RadioButton rbHairStyle44;
		private RadioButton rbHairStyle43;
		private RadioButton rbHairStyle42;
		private RadioButton rbHairStyle41;
		private RadioButton rbHairStyle40;
		private RadioButton rbHairStyle39;
		private RadioButton rbHairStyle38;
		private RadioButton rbHairStyle37;
		private RadioButton rbHairStyle60;
		private RadioButton rbHairStyle59;
		private RadioButton rbHairStyle58;
		private RadioButton rbHairStyle57;
		private RadioButton rbHairStyle56;
		private RadioButton rbHairStyle55;
		private RadioButton rbHairStyle54;
		private RadioButton rbHairStyle53;
		private RadioButton rbHairStyle52;
		private RadioButton rbHairStyle51;
		private RadioButton rbHairStyle50;
		private RadioButton rbHairStyle49;
		private RadioButton rbHairStyle72;
		private RadioButton rbHairStyle71;
		private RadioButton rbHairStyle70;
		private RadioButton rbHairStyle69;
		private RadioButton rbHairStyle68;
		private RadioButton rbHairStyle67;
		private RadioButton rbHairStyle66;
		private RadioButton rbHairStyle65;
		private RadioButton rbHairStyle64;
		private RadioButton rbHairStyle63;
		private RadioButton rbHairStyle62;
		private RadioButton rbHairStyle61;
		private Panel pnlMii;
		private RadioButton rbHairStyle84;
		private RadioButton rbHairStyle83;
		private RadioButton rbHairStyle82;
		private RadioButton rbHairStyle81;
		private RadioButton rbHairStyle80;
		private RadioButton rbHairStyle79;
		private RadioButton rbHairStyle78;
		private RadioButton rbHairStyle77;
		private RadioButton rbHairStyle76;
		private RadioButton rbHairStyle75;
		private RadioButton rbHairStyle74;
		private RadioButton rbHairStyle73;
		private RadioButton rbHairStyle96;
		private RadioButton rbHairStyle95;
		private RadioButton rbHairStyle94;
		private RadioButton rbHairStyle93;
		private RadioButton rbHairStyle92;
		private RadioButton rbHairStyle91;
		private RadioButton rbHairStyle90;
		private RadioButton rbHairStyle89;
		private RadioButton rbHairStyle88;
		private RadioButton rbHairStyle87;
		private RadioButton rbHairStyle86;
		private RadioButton rbHairStyle85;
		private RadioButton rbHairStyle108;
		private RadioButton rbHairStyle107;
		private RadioButton rbHairStyle106;
		private RadioButton rbHairStyle105;
		private RadioButton rbHairStyle104;
		private RadioButton rbHairStyle103;
		private RadioButton rbHairStyle102;
		private RadioButton rbHairStyle101;
		private RadioButton rbHairStyle100;
		private RadioButton rbHairStyle99;
		private RadioButton rbHairStyle98;
		private RadioButton rbHairStyle97;
		private RadioButton rbHairStyle120;
		private RadioButton rbHairStyle119;
		private RadioButton rbHairStyle118;
		private RadioButton rbHairStyle117;
		private RadioButton rbHairStyle116;
		private RadioButton rbHairStyle115;
		private RadioButton rbHairStyle114;
		private RadioButton rbHairStyle113;
		private RadioButton rbHairStyle112;
		private RadioButton rbHairStyle111;
		private RadioButton rbHairStyle110;
		private RadioButton rbHairStyle109;
		private RadioButton rbHairStyle132;
		private RadioButton rbHairStyle131;
		private RadioButton rbHairStyle130;
		private RadioButton rbHairStyle129;
		private RadioButton rbHairStyle128;
		private RadioButton rbHairStyle127;
		private RadioButton rbHairStyle126;
		private RadioButton rbHairStyle125;
		private RadioButton rbHairStyle124;
		private RadioButton rbHairStyle123;
		private RadioButton rbHairStyle122;
		private RadioButton rbHairStyle121;
		private Button button1;
		private RadioButton rbEyebrowColor8;
		private RadioButton rbEyebrowColor7;
		private RadioButton rbEyebrowColor6;
		private RadioButton rbEyebrowColor5;
		private RadioButton rbEyebrowColor4;
		private RadioButton rbEyebrowColor3;
		private RadioButton rbEyebrowColor2;
		private RadioButton rbEyebrowColor1;
		private GroupBox grpEyebrown;
		private Label lblPageEyebrown;
		private Button button2;
		private Button button3;
		private RadioButton rbEyebrow24;
		private RadioButton rbEyebrow23;
		private RadioButton rbEyebrow22;
		private RadioButton rbEyebrow21;
		private RadioButton rbEyebrow20;
		private RadioButton rbEyebrow19;
		private RadioButton rbEyebrow18;
		private RadioButton rbEyebrow17;
		private RadioButton rbEyebrow16;
		private RadioButton rbEyebrow15;
		private RadioButton rbEyebrow14;
		private RadioButton rbEyebrow13;
		private RadioButton rbEyebrow12;
		private RadioButton rbEyebrow11;
		private RadioButton rbEyebrow10;
		private RadioButton rbEyebrow9;
		private RadioButton rbEyebrow8;
		private RadioButton rbEyebrow7;
		private RadioButton rbEyebrow6;
		private RadioButton rbEyebrow5;
		private RadioButton rbEyebrow4;
		private RadioButton rbEyebrow3;
		private RadioButton rbEyebrow2;
		private RadioButton rbEyebrow1;
		
		public Editor()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The order is required: _mii must be set before loadData reads it, and loadData must run
		/// before ShowDialog so the controls show the Mii's values. ShowDialog blocks until the
		/// form closes, then the same reference, updated by the handlers, is returned.
		/// </summary>
		public Mii editMii(Mii input){
			_mii = input;
			loadData();
			ShowDialog();
			return _mii;
		}
		
		/// <summary>
		/// 1-based page counters; hair runs 1..11 and eyebrows 1..2, and the arrow handlers wrap
		/// between those bounds.
		/// </summary>
		private int currentPageHair=1;
		private int currentPageEyeBrown=1;
		
		/// <summary>
		/// Pushes _mii's values into the controls. setSelectedHair must run before changeToPageHair
		/// because it recomputes currentPageHair from the stored style index. TrackBar.Value throws
		/// ArgumentOutOfRangeException if a stored height or width lies outside the bar's
		/// Minimum..Maximum.
		/// </summary>
		private void loadData()
		{
			this.Text = "Editor: " + _mii.getNombre();
			tBHeight.Value = _mii.getHeight();
			tbWidth.Value = _mii.getWidth();
			setSelectedShape(_mii.getShape());
			setSelectedSkin(_mii.getSkin());
			setSelectedHair(_mii.getHairStyle());
			setSelectedMakeUp(_mii.getMakeUp());
			setSelectedWrinkles(_mii.getWrinkles());
			setSelectedHairColor(_mii.getHairColor());
			// flipHair toggles the images, so it is applied only when the stored flag is set. This
			// brings the pictures in line with the flag once per load.
			if(_mii.getHairFlip() == true){
				flipHair();
			}
			changeToPageHair(currentPageHair);
			changeToPageEyebrown(currentPageEyeBrown);
		}

		/// <summary>
		/// Hands focus to the lblFocus label whenever the tab control is entered, so the tab
		/// control itself does not keep keyboard focus.
		/// </summary>
		void TbpEditorEnter(object sender, EventArgs e)
		{
		    lblFocus.Focus();
		}
		void TcMenu1Enter(object sender, EventArgs e)
		{
		    lblFocus.Focus();
		}
		/// <summary>
		/// Scans only the direct children of tbMenu2. The type-name comparison matches exact
		/// RadioButton instances, not subclasses. A checked "rbHairColor3" gives 3 - 1 = 2. If
		/// nothing is checked the result is 0, the same as the first colour. Every RadioButton in
		/// tbMenu2 must carry the rbHairColor prefix and a number, or Convert.ToInt32 throws
		/// FormatException.
		/// </summary>
		private int getSelectedHairColor(){
			int color = 0;
			foreach (Control c in this.tbMenu2.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					if(r.Checked){
						color=Convert.ToInt32(c.Name.Replace("rbHairColor",""))-1;
					}
				}
			}
			return color;
		}
		/// <summary>
		/// Same scheme as the hair-colour getter over tbMenu1. "rbSkin1" maps to 0, and no checked
		/// button also yields 0.
		/// </summary>
		private int getSelectedSkin(){
			int skin = 0;
			foreach (Control c in this.tbMenu1.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					if(r.Checked){
						skin=Convert.ToInt32(c.Name.Replace("rbSkin",""))-1;
					}
				}
			}
			return skin;
		}
		/// <summary>
		/// grpHairStyle holds all the hair-style buttons, including those on hidden pages. This
		/// finds the checked style even when its page is not shown. For example, "rbHairStyle25"
		/// returns 24.
		/// </summary>
		private int getSelectedHair(){
			int hair = 0;
			foreach (Control c in this.grpHairStyle.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					if(r.Checked){
						hair=Convert.ToInt32(c.Name.Replace("rbHairStyle",""))-1;
					}
				}
			}
			return hair;
		}
		/// <summary>
		/// Reads the face-shape index from the direct children of tbFace. The rbShape number minus
		/// one is the index, so "rbShape12" gives 11.
		/// </summary>
		private int getSelectedShape(){
			int shape = 0;
			foreach (Control c in this.tbFace.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					if(r.Checked){
						shape=Convert.ToInt32(c.Name.Replace("rbShape",""))-1;
					}
				}
			}
			return shape;
		}
		/// <summary>
		/// Same name-to-index scheme over tbMakeup; with nothing checked the result is 0.
		/// </summary>
		private int getSelectedMakeUp(){
			int makeup = 0;
			foreach (Control c in this.tbMakeup.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					if(r.Checked){
						makeup=Convert.ToInt32(c.Name.Replace("rbMakeUp",""))-1;
					}
				}
			}
			return makeup;
		}
		/// <summary>
		/// Same name-to-index scheme over tbWrinkles; "rbWrinkles1" gives 0.
		/// </summary>
		private int getSelectedWrinkles(){
			int wrinkles = 0;
			foreach (Control c in this.tbWrinkles.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					if(r.Checked){
						wrinkles=Convert.ToInt32(c.Name.Replace("rbWrinkles",""))-1;
					}
				}
			}
			return wrinkles;
		}
		
		/// <summary>
		/// Two passes: the first clears every button, the second checks the one numbered hair + 1
		/// and clears the rest. An index with no matching button leaves the whole group unchecked,
		/// and getSelectedHair then reports 0.
		/// </summary>
		private void setSelectedHair(int hair){
			foreach (Control c in this.grpHairStyle.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Checked = false;
				}
			}
			foreach (Control c in this.grpHairStyle.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbHairStyle",""))==hair+1){
						RadioButton r = (RadioButton)c;
						r.Checked = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Checked = false;
					}
				}
			}
			// Derives the page that contains the style, twelve per page. Hair 11 gives
			// floor(11/12) + 1 = 1, hair 12 gives 2, and hair 24 gives 3. An index above 131
			// yields a page past 11.
			currentPageHair=(int)Math.Floor(hair/12.0)+1;
		}
		
		/// <summary>
		/// Same two-pass scheme over tbMenu1. Skin 0 checks rbSkin1, and an index with no button
		/// leaves all unchecked.
		/// </summary>
		private void setSelectedSkin(int skin){
			foreach (Control c in this.tbMenu1.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Checked = false;
				}
			}
			foreach (Control c in this.tbMenu1.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbSkin",""))==skin+1){
						RadioButton r = (RadioButton)c;
						r.Checked = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// Same two-pass scheme over tbMenu2. Colour 7 checks rbHairColor8.
		/// </summary>
		private void setSelectedHairColor(int color){
			foreach (Control c in this.tbMenu2.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Checked = false;
				}
			}
			foreach (Control c in this.tbMenu2.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbHairColor",""))==color+1){
						RadioButton r = (RadioButton)c;
						r.Checked = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// Same two-pass scheme over tbFace. Shape 0 checks rbShape1.
		/// </summary>
		private void setSelectedShape(int shape){
			foreach (Control c in this.tbFace.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Checked = false;
				}
			}
			foreach (Control c in this.tbFace.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbShape",""))==shape+1){
						RadioButton r = (RadioButton)c;
						r.Checked = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// Same two-pass scheme over tbMakeup. Makeup index n checks rbMakeUp(n + 1).
		/// </summary>
		private void setSelectedMakeUp(int makeup){
			foreach (Control c in this.tbMakeup.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Checked = false;
				}
			}
			foreach (Control c in this.tbMakeup.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbMakeUp",""))==makeup+1){
						RadioButton r = (RadioButton)c;
						r.Checked = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Checked = false;
					}
				}
			}
		}
		/// <summary>
		/// Same two-pass scheme over tbWrinkles. Wrinkles index n checks rbWrinkles(n + 1).
		/// </summary>
		private void setSelectedWrinkles(int wrinkles){
			foreach (Control c in this.tbWrinkles.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Checked = false;
				}
			}
			foreach (Control c in this.tbWrinkles.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbWrinkles",""))==wrinkles+1){
						RadioButton r = (RadioButton)c;
						r.Checked = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Checked = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Page n shows the buttons numbered 12n - 11 through 12n and hides the rest. Page 3 shows
		/// rbHairStyle25..36, and page 11 shows 121..132. Only Visible changes, so a checked button
		/// on another page stays checked. The label's total is fixed at 11 pages.
		/// </summary>
		private void changeToPageHair(int pageNumber){
			lblPageHairStyle.Text=pageNumber+"/11";
			int max = pageNumber*12;
			int min = max - 11;
			foreach (Control c in this.grpHairStyle.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbHairStyle",""))>=min && Convert.ToInt32(c.Name.Replace("rbHairStyle",""))<=max){
						RadioButton r = (RadioButton)c;
						r.Visible = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Visible = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Same paging rule for the 24 eyebrow buttons. Page 1 shows rbEyebrow1..12 and page 2
		/// shows 13..24, with the label's total fixed at 2.
		/// </summary>
		private void changeToPageEyebrown(int pageNumber){
			lblPageEyebrown.Text=pageNumber+"/2";
			int max = pageNumber*12;
			int min = max - 11;
			foreach (Control c in this.grpEyebrown.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					if(Convert.ToInt32(c.Name.Replace("rbEyebrow",""))>=min && Convert.ToInt32(c.Name.Replace("rbEyebrow",""))<=max){
						RadioButton r = (RadioButton)c;
						r.Visible = true;
					} else {
						RadioButton r = (RadioButton)c;
						r.Visible = false;
					}
				}
			}
		}
		/// <summary>
		/// Moves to the next hair page, wrapping from 11 back to 1.
		/// </summary>
		void btnRightHair_Click(object sender, EventArgs e)
		{
		    if(currentPageHair == 11){ currentPageHair = 1;}
			else currentPageHair++;
			changeToPageHair(currentPageHair);
		}
		/// <summary>
		/// Moves to the previous hair page, wrapping from 1 to 11.
		/// </summary>
		void btnLeftHair_Click(object sender, EventArgs e)
		{
		    if(currentPageHair == 1){ currentPageHair = 11;}
			else currentPageHair--;
			changeToPageHair(currentPageHair);
		}
		/// <summary>
		/// Shows the current 0-based hair-style index in a message box.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
		    MessageBox.Show(""+getSelectedHair());
		}
		void Editor_Load(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Ignores sender and re-derives the index from the whole tbFace group, so it does not
		/// matter which button raised the event.
		/// </summary>
		void faceShape_CheckedChanged(object sender, EventArgs e)
		{
			_mii.setShape(getSelectedShape());
		}
		/// <summary>
		/// Re-reads the skin group rather than using sender, then stores the index on the Mii.
		/// </summary>
		void rbSkin_CheckedChanged(object sender, EventArgs e)
		{
		    _mii.setSkin(getSelectedSkin());
		}
		/// <summary>
		/// Scroll is raised by user movement of the bar, not by the programmatic Value assignment
		/// in loadData. The bar's value is stored unchanged.
		/// </summary>
		void tBHeight_Scroll(object sender, EventArgs e)
		{
		    _mii.setHeight(tBHeight.Value);
		}
		/// <summary>
		/// Stores the width bar's raw value on the Mii whenever the user moves it.
		/// </summary>
		void tbWidth_Scroll(object sender, EventArgs e)
		{
		    _mii.setWidth(tbWidth.Value);
		}
		/// <summary>
		/// Re-reads all hair-style buttons, hidden pages included, so the stored style stays
		/// correct across page changes.
		/// </summary>
		void rbHairStyle_CheckedChanged(object sender, EventArgs e)
		{
		    _mii.setHairStyle(getSelectedHair());
		}
		/// <summary>
		/// Stores the makeup index derived from whichever tbMakeup button is currently checked.
		/// </summary>
		void rbMakeUp_CheckedChanged(object sender, EventArgs e)
		{
		    _mii.setMakeUp(getSelectedMakeUp());
		}
		/// <summary>
		/// Stores the wrinkles index derived from the whole tbWrinkles group.
		/// </summary>
		void rbWrinkles_CheckedChanged(object sender, EventArgs e)
		{
		    _mii.setWrinkles(getSelectedWrinkles());
		}
		/// <summary>
		/// Toggles the stored flag and flips the images together. Because every call flips exactly
		/// once, the on-screen orientation stays in step with the flag; pressing twice restores
		/// both.
		/// </summary>
		void button1_Click_1(object sender, EventArgs e)
		{
		    _mii.setHairFlip(!_mii.getHairFlip());
			flipHair();
		}
		/// <summary>
		/// Mirrors every hair-style button's image horizontally, hidden pages included. RotateFlip
		/// changes the bitmap in place, which the control does not detect, so Invalidate forces a
		/// repaint. Each button in grpHairStyle needs a non-null Image or this throws
		/// NullReferenceException.
		/// </summary>
		private void flipHair(){
			foreach (Control c in this.grpHairStyle.Controls)
			{
				if(c.GetType().ToString().Equals("System.Windows.Forms.RadioButton"))
				{
					RadioButton r = (RadioButton)c;
					r.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
					r.Invalidate();
				}
			}
		}
		/// <summary>
		/// Stores the hair-colour index read from the tbMenu2 group.
		/// </summary>
		void rbHairColor_CheckedChanged(object sender, EventArgs e)
		{
		    _mii.setHairColor(getSelectedHairColor());
		}
		/// <summary>
		/// Advances the eyebrow page, wrapping from 2 back to 1.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
		    if(currentPageEyeBrown ==2){ currentPageEyeBrown = 1;}
			else currentPageEyeBrown++;
			changeToPageEyebrown(currentPageEyeBrown);
		}
		/// <summary>
		/// Steps back one eyebrow page, wrapping from 1 to 2. With two pages it lands on the same
		/// page as the forward button.
		/// </summary>
		void button3_Click(object sender, EventArgs e)
		{
		    if(currentPageEyeBrown == 1){ currentPageEyeBrown = 2;}
			else currentPageEyeBrown--;
			changeToPageEyebrown(currentPageEyeBrown);
		}
		/// <summary>
		/// Disposes the components container only on an explicit dispose and only if it was
		/// created, then lets the base Form release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
