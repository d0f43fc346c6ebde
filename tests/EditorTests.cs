/*
 * Opens the appearance editor from the personal tab and from All Miis. Checks that its controls
 * reflect the record, and that edits reach only the edited record with a refreshed CRC.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace _3dsMiiEditor.Tests
{
	public class EditorTests
	{
		private static T Get<T>(Form editor, string control)
		{
			return User.Get<T>(editor, control);
		}

		private static void Slide(Form editor, string trackBar, int value)
		{
			TrackBar t = Get<TrackBar>(editor, trackBar);
			t.Value = value;
			// Setting Value raises only ValueChanged; calling the protected OnScroll raises Scroll
			// as a user drag would, so handlers bound to Scroll run.
			typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(t, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void EditAppearanceOnThePersonalTabChangesTheRecord()
		{
			using (Principal p = PrincipalTests.Open(Db.Sample()))
			{
				byte[] before = (byte[])PrincipalTests.Database(p).Clone();
				string title = null;
				// The editor window opened by the click is handed to this lambda, which works in
				// it and then closes it.
				User.Run(() => User.Click(p, "btnEditPersonal"), (Action<Form>)(e =>
				{
					title = e.Text;
					Get<RadioButton>(e, "rbShape5").Checked = true;
					Get<RadioButton>(e, "rbSkin4").Checked = true;
					Get<RadioButton>(e, "rbMakeUp3").Checked = true;
					Get<RadioButton>(e, "rbWrinkles4").Checked = true;
					Get<TabControl>(e, "tbpEditor").SelectedTab = Get<TabPage>(e, "tbMenu2");
					Get<Button>(e, "btnRightHair").PerformClick();
					Get<Button>(e, "btnRightHair").PerformClick();
					Assert.Equal("3/11", Get<Label>(e, "lblPageHairStyle").Text);
					Get<RadioButton>(e, "rbHairStyle29").Checked = true;
					Get<RadioButton>(e, "rbHairColor6").Checked = true;
					Get<Button>(e, "button1").PerformClick();
					Slide(e, "tBHeight", 100);
					Slide(e, "tbWidth", 20);
					e.Close();
				}));
				Assert.Equal("Editor: Owner", title.TrimEnd('\0'));
				byte[] record = Db.RecordOf(PrincipalTests.Database(p), 0);
				// Bytes 46 to 51 hold height, width, then skin in bits 5 to 7 over the face shape
				// code in bits 1 to 4, then makeup over wrinkles, then the hair code, then flip
				// bit 8 with hair colour. The numbered radio buttons count from 1, so rbSkin4
				// stores 3 and rbHairColor6 stores 5; button1 set the flip bit.
				Assert.Equal(new byte[] { 100, 20, 3 << 5 | 3 << 1, 2 << 4 | 3, 22, 8 | 5 }, record.Skip(46).Take(6));
				Assert.True(Db.CrcMatches(PrincipalTests.Database(p)));
				// Record 0 spans bytes 8 to 99, so everything from byte 100 up to the CRC must be
				// untouched.
				Assert.Equal(before.Skip(100).Take(0xC81E - 100), PrincipalTests.Database(p).Skip(100).Take(0xC81E - 100));
			}
		}

		[Fact]
		public void EditAppearanceOnAllMiisChangesOnlyTheChosenRecord()
		{
			Db db = Db.Sample();
			// Carla gets an appearance whose controls are known: skin 3 shows as rbSkin4, wrinkles
			// 5 as rbWrinkles6, and hair code 22 as rbHairStyle29 on page 3.
			db.Put(3, Db.Record(0x31, 1, 2, Db.Other, "Carla", "Al", skin: 3, shape: 8, height: 100, makeup: 2, wrinkles: 5, hair: 22, hairColor: 6, flip: true));
			using (Principal p = PrincipalTests.Open(db))
			{
				PrincipalTests.Choose(p, "Carla");
				User.Run(() => User.Click(p, "btnEdit"), (Action<Form>)(e =>
				{
					Assert.Equal("3/11", Get<Label>(e, "lblPageHairStyle").Text);
					Assert.True(Get<RadioButton>(e, "rbHairStyle29").Checked);
					Assert.True(Get<RadioButton>(e, "rbShape3").Checked);
					Assert.True(Get<RadioButton>(e, "rbSkin4").Checked);
					Assert.True(Get<RadioButton>(e, "rbMakeUp3").Checked);
					Assert.True(Get<RadioButton>(e, "rbWrinkles6").Checked);
					Assert.True(Get<RadioButton>(e, "rbHairColor7").Checked);
					Assert.Equal(100, Get<TrackBar>(e, "tBHeight").Value);

					Get<RadioButton>(e, "rbShape1").Checked = true;
					Get<TabControl>(e, "tbpEditor").SelectedTab = Get<TabPage>(e, "tbMenu2");
					Get<Button>(e, "button1").PerformClick();
					e.Close();
				}));
				byte[] expected = (byte[])db.Bytes.Clone();
				// Carla's record starts at 8 + 92*3 = 284. Byte 48 keeps skin 3 with shape code 0
				// from rbShape1, and byte 51 loses the flip bit, so 14 becomes 6.
				expected[8 + 92 * 3 + 48] = 3 << 5;
				expected[8 + 92 * 3 + 51] = 6;
				Assert.Equal(expected.Take(0xC81E), PrincipalTests.Database(p).Take(0xC81E));
				Assert.True(Db.CrcMatches(PrincipalTests.Database(p)));
			}
		}
	}
}
