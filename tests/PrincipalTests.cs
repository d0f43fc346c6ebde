/*
 * Drives the main window as a user would: loading a CFL_DB.dat, editing the personal Mii and the
 * other Miis, taking ownership, swapping with the personal Mii, deleting, saving, and the key
 * sequence. Open, Database, Record and Choose also serve the other test classes. Most edits
 * through lists, check boxes and radio buttons reach the record as soon as the control changes.
 * Name and creator need their own buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace _3dsMiiEditor.Tests
{
	public class PrincipalTests
	{
		/// <summary>Shows the main window and loads db through Open..., as a user does.</summary>
		internal static Principal Open(Db db)
		{
			Principal p = new Principal();
			// PerformClick does nothing on a button that can't be selected, so the window is shown
			// before any click.
			p.Show();
			// The open dialog is answered with the path of the freshly written sample.
			List<string> messages = User.Run(() => User.Click(p, "btnAbrirDialogo"), db.Write());
			Assert.Equal(new[] { "CFL_DB.dat file loaded succesfully." }, messages);
			return p;
		}

		internal static byte[] Database(Principal p)
		{
			// Reads the program's private CFL_DB array, the in-memory copy that edits change.
			return User.Get<byte[]>(p, "CFL_DB");
		}

		[Fact]
		public void StartOpensTheMainWindow()
		{
			// The entry point is Program.Main, which blocks in Application.Run until the lambda
			// closes the window.
			MethodInfo main = typeof(Principal).Assembly.EntryPoint;
			string title = null;
			User.Run(() => main.Invoke(null, null), (Action<Form>)(f => { title = f.Text; f.Close(); }));
			Assert.Equal("3DS Mii Edit Tool", title);
		}

		[Fact]
		public void OpenLoadsTheDatabaseAndRefusesAnotherSize()
		{
			using (Principal p = Open(Db.Sample()))
			{
				// The Mii ID is bytes 0 to 3: id 0x10, copying flag 0, slot and page 0, then 0x44.
				Assert.Equal("10-00-00-44", User.Get<TextBox>(p, "txtMiiID").Text);
				Assert.Equal("00-11-22-33-44-55-66-77", User.Get<TextBox>(p, "txtSystemID").Text);
				Assert.Equal("Owner", User.Get<TextBox>(p, "txtMiiName").Text.TrimEnd('\0'));
				Assert.Equal("Me", User.Get<TextBox>(p, "txtMiiCreator").Text.TrimEnd('\0'));
				Assert.Equal("Male", User.Get<ComboBox>(p, "cmbGender").Text);
				// Month index 3 and day index 10 are shown one higher, as 04 and 11.
				Assert.Equal("04", User.Get<ComboBox>(p, "cmbMes").Text);
				Assert.Equal("11", User.Get<ComboBox>(p, "cmbDia").Text);
				// Colour 4 checks the fifth button.
				Assert.True(User.Get<RadioButton>(p, "rbP5").Checked);
				Assert.True(User.Get<CheckBox>(p, "cbSharing").Checked);
				Assert.False(User.Get<CheckBox>(p, "cbEspecial").Checked);
				// Neither the personal Mii nor the empty record 2 is listed under All Miis.
				Assert.Equal(new[] { "Bob", "Carla" }, User.Get<ComboBox>(p, "cmbMiiList").Items.Cast<Mii>().Select(m => m.getNombre().TrimEnd('\0')));
				Assert.True(User.Get<GroupBox>(p, "grpMiis").Enabled);
			}

			using (Principal p = new Principal())
			{
				p.Show();
				string shortFile = User.TempFile("CFL_DB.dat");
				// A file one byte short of the expected size is refused.
				File.WriteAllBytes(shortFile, new byte[Db.Size - 1]);
				Assert.Equal(new[] { "Invalid CFL_DB.dat file." }, User.Run(() => User.Click(p, "btnAbrirDialogo"), shortFile));
				// After a refused load the Mii controls stay disabled and no path is shown.
				Assert.False(User.Get<GroupBox>(p, "grpMiis").Enabled);
				Assert.Equal("", User.Get<TextBox>(p, "txtRuta").Text);
			}
		}

		/// <summary>Record k of the loaded database, parsed.</summary>
		internal static Mii Record(Principal p, int k)
		{
			// Checking the CRC on every read makes each assertion also prove that the edit
			// recomputed it.
			Assert.True(Db.CrcMatches(Database(p)));
			return new Mii(Db.RecordOf(Database(p), k));
		}

		[Fact]
		public void PersonalNameAndCreatorAreSavedWithinTheirLimits()
		{
			using (Principal p = Open(Db.Sample()))
			{
				TextBox name = User.Get<TextBox>(p, "txtMiiName");
				TextBox creator = User.Get<TextBox>(p, "txtMiiCreator");
				name.Text = "";
				// An empty name is refused, and so are 11 characters; the creator has the same
				// upper limit.
				Assert.Equal(new[] { "Mii Name cannot have less than 1 character." }, User.Run(() => User.Click(p, "btnNameP")));
				name.Text = "Abcdefghijk";
				Assert.Equal(new[] { "Mii Name cannot have more than 10 characters." }, User.Run(() => User.Click(p, "btnNameP")));
				creator.Text = "Abcdefghijk";
				Assert.Equal(new[] { "Mii Creator cannot have more than 10 characters." }, User.Run(() => User.Click(p, "btnCreatorP")));
				// Refused entries leave record 0 unchanged.
				Assert.Equal("Owner", Record(p, 0).getNombre().TrimEnd('\0'));
				Assert.Equal("Me", Record(p, 0).getCreador().TrimEnd('\0'));

				name.Text = "Abcdefghij";
				Assert.Equal(new[] { "Mii Name saved." }, User.Run(() => User.Click(p, "btnNameP")));
				creator.Text = "";
				Assert.Equal(new[] { "Mii Creator saved" }, User.Run(() => User.Click(p, "btnCreatorP")));
				// Ten characters fill the whole 20-byte name field, so there is no padding to
				// trim.
				Assert.Equal("Abcdefghij", Record(p, 0).getNombre());
				// Unlike the name, an empty creator is accepted.
				Assert.Equal("", Record(p, 0).getCreador().TrimEnd('\0'));
				// Saving the name disables its button.
				Assert.False(User.Get<Button>(p, "btnNameP").Enabled);
			}
		}

		[Fact]
		public void PersonalGenderAndBirthdayReachTheRecord()
		{
			using (Principal p = Open(Db.Sample()))
			{
				ComboBox month = User.Get<ComboBox>(p, "cmbMes");
				ComboBox day = User.Get<ComboBox>(p, "cmbDia");
				User.Get<ComboBox>(p, "cmbGender").SelectedIndex = 1;
				// Gender is written as soon as the list changes, with no button involved.
				Assert.Equal(1, Record(p, 0).getGender());

				month.SelectedIndex = 0;
				// Indexes count from 0, so day index 30 is the 31st of January.
				day.SelectedIndex = 30;
				Assert.Equal(new[] { 0, 30 }, new[] { Record(p, 0).getMes(), Record(p, 0).getDia() });
				// The day list follows the month, and the 31st becomes the 30th in April.
				month.SelectedIndex = 3;
				Assert.Equal(30, day.Items.Count);
				// The day list now holds 30 entries, and the stored day is clamped to index 29.
				Assert.Equal(new[] { 3, 29 }, new[] { Record(p, 0).getMes(), Record(p, 0).getDia() });
				// February offers 29 days.
				month.SelectedIndex = 1;
				Assert.Equal(29, day.Items.Count);

				// Selecting index 12 leaves neither list selected, and the record then reads -1
				// for both month and day.
				month.SelectedIndex = 12;
				Assert.Equal(new[] { -1, -1 }, new[] { month.SelectedIndex, day.SelectedIndex });
				Assert.Equal(new[] { -1, -1 }, new[] { Record(p, 0).getMes(), Record(p, 0).getDia() });
			}
		}

		[Fact]
		public void PersonalColourAndCheckBoxesReachTheRecord()
		{
			using (Principal p = Open(Db.Sample()))
			{
				CheckBox sharing = User.Get<CheckBox>(p, "cbSharing");
				CheckBox special = User.Get<CheckBox>(p, "cbEspecial");
				User.Get<RadioButton>(p, "rbP3").Checked = true;
				// rbP3 stores colour 2.
				Assert.Equal(2, Record(p, 0).getColor());
				User.Get<CheckBox>(p, "cbFavorito").Checked = true;
				Assert.True(Record(p, 0).getFavorito());
				User.Get<CheckBox>(p, "cbCopy").Checked = true;
				Assert.True(Record(p, 0)._copying);

				// Special and sharing exclude each other: checking one unchecks the other, and
				// special also sets the disable-sharing flag.
				special.Checked = true;
				Assert.False(sharing.Checked);
				Assert.True(Record(p, 0).getSpecial());
				Assert.True(Record(p, 0).getDisableSharing());
				sharing.Checked = true;
				Assert.False(special.Checked);
				Assert.False(Record(p, 0).getSpecial());
				Assert.False(Record(p, 0).getDisableSharing());
				// The colour set earlier survives these flag changes.
				Assert.Equal(2, Record(p, 0).getColor());
			}
		}

		/// <summary>Chooses the Mii named name under All Miis.</summary>
		internal static Mii Choose(Principal p, string name)
		{
			// The All Miis tab is brought up first, then the Mii is picked by its zero-trimmed
			// name; Single throws when the name is missing or appears twice.
			User.Get<TabControl>(p, "tabControl1").SelectedTab = User.Get<TabPage>(p, "tbOtros");
			ComboBox list = User.Get<ComboBox>(p, "cmbMiiList");
			list.SelectedItem = list.Items.Cast<Mii>().Single(m => m.getNombre().TrimEnd('\0') == name);
			return (Mii)list.SelectedItem;
		}

		[Fact]
		public void AllMiisShowsTheChosenMiiAndEditsOnlyItsRecord()
		{
			using (Principal p = Open(Db.Sample()))
			{
				Choose(p, "Bob");
				// Bob's ID is 0x21, copying flag 1, then slot 1 in the high nibble over page 0,
				// then 0x44.
				Assert.Equal("21-01-10-44", User.Get<TextBox>(p, "txtMiiID2").Text);
				Assert.Equal("88-99-AA-BB-CC-DD-EE-FF", User.Get<TextBox>(p, "txtSystemID2").Text);
				Assert.Equal("Al", User.Get<TextBox>(p, "txtMiiCreator2").Text.TrimEnd('\0'));
				Assert.Equal("Female", User.Get<ComboBox>(p, "cmbGender2").Text);
				// Colour 7 checks rb8.
				Assert.True(User.Get<RadioButton>(p, "rb8").Checked);
				Assert.True(User.Get<CheckBox>(p, "cbFavorito2").Checked);
				Assert.True(User.Get<CheckBox>(p, "cbCopy2").Checked);

				// Choosing another Mii writes nothing into either record.
				Choose(p, "Carla");
				Assert.True(User.Get<CheckBox>(p, "cbEspecial2").Checked);
				Assert.False(User.Get<CheckBox>(p, "cbSharing2").Checked);
				// Carla's day index 27 is shown as 28.
				Assert.Equal("28", User.Get<ComboBox>(p, "cmbDia2").Text);
				Choose(p, "Bob");
				Choose(p, "Carla");
				Assert.Equal(Db.Sample().Bytes.Take(0xC81E), Database(p).Take(0xC81E));

				byte[] before = (byte[])Database(p).Clone();
				// Each edit below changes Carla's record at once, except the name and creator,
				// which need their buttons.
				User.Get<TextBox>(p, "txtMiiName2").Text = "Carlota";
				Assert.Equal(new[] { "Mii Name saved." }, User.Run(() => User.Click(p, "btnNameA")));
				User.Get<TextBox>(p, "txtMiiCreator2").Text = "Zed";
				Assert.Equal(new[] { "Mii Creator saved" }, User.Run(() => User.Click(p, "btnCreatorA")));
				User.Get<ComboBox>(p, "cmbGender2").SelectedIndex = 1;
				User.Get<ComboBox>(p, "cmbMes2").SelectedIndex = 11;
				User.Get<ComboBox>(p, "cmbDia2").SelectedIndex = 24;
				User.Get<RadioButton>(p, "rb12").Checked = true;
				User.Get<CheckBox>(p, "cbFavorito2").Checked = true;
				User.Get<CheckBox>(p, "cbCopy2").Checked = true;
				User.Get<CheckBox>(p, "cbSharing2").Checked = true;
				// Checking sharing cleared special, as it does on the personal tab.
				Assert.False(User.Get<CheckBox>(p, "cbEspecial2").Checked);

				Mii carla = Record(p, 3);
				Assert.Equal("Carlota", carla.getNombre().TrimEnd('\0'));
				Assert.Equal("Zed", carla.getCreador().TrimEnd('\0'));
				Assert.Equal(new[] { 1, 11, 24, 11 }, new[] { carla.getGender(), carla.getMes(), carla.getDia(), carla.getColor() });
				Assert.Equal(new[] { true, true, false, false }, new[] { carla.getFavorito(), carla._copying, carla.getSpecial(), carla.getDisableSharing() });
				// Every record other than Carla's must be byte for byte as before.
				for (int k = 0; k < 99; k++)
				{
					if (k != 3)
						Assert.Equal(Db.RecordOf(before, k), Db.RecordOf(Database(p), k));
				}
			}
		}

		[Fact]
		public void TakeOwnershipGivesTheChosenMiiTheOwnersSystemId()
		{
			using (Principal p = Open(Db.Sample()))
			{
				Choose(p, "Bob");
				// Copies the personal Mii's system ID into the chosen record; the selection stays
				// on Bob.
				User.Click(p, "btnOwnership");
				Assert.Equal("00-11-22-33-44-55-66-77", Record(p, 1).getSystemID());
				Assert.Equal("Bob", ((Mii)User.Get<ComboBox>(p, "cmbMiiList").SelectedItem).getNombre().TrimEnd('\0'));
			}
		}

		[Fact]
		public void SetAsPersonalSwapsTheRecordsAndKeepsTheOwnersSystemId()
		{
			Db db = Db.Sample();
			using (Principal p = Open(db))
			{
				Choose(p, "Carla");
				// The confirmation is answered Yes.
				Assert.Equal(new[] { "This will swap this Mii with your personal Mii,\n are you sure you want to continue?" },
					User.Run(() => User.Click(p, "btnSetPersonal"), "Yes"));
				// Carla's old record now holds the former personal record unchanged.
				Assert.Equal(Db.RecordOf(db.Bytes, 0), Db.RecordOf(Database(p), 3));
				Mii personal = Record(p, 0);
				Assert.Equal("Carla", personal.getNombre().TrimEnd('\0'));
				// The new personal Mii takes the owner's system ID but keeps Carla's birthday and
				// special flag.
				Assert.Equal("00-11-22-33-44-55-66-77", personal.getSystemID());
				Assert.Equal(new[] { 1, 27 }, new[] { personal.getMes(), personal.getDia() });
				Assert.True(personal.getSpecial());
				Assert.Equal("Carla", User.Get<TextBox>(p, "txtMiiName").Text.TrimEnd('\0'));
			}
		}

		[Fact]
		public void DeleteEmptiesTheRecordAndDropsItFromTheList()
		{
			using (Principal p = Open(Db.Sample()))
			{
				Choose(p, "Bob");
				// Answering No leaves the database unchanged.
				Assert.Equal(new[] { "Are you sure you want to delete this Mii?" }, User.Run(() => User.Click(p, "btnDelete"), "No"));
				Assert.Equal(Db.Sample().Bytes.Take(0xC81E), Database(p).Take(0xC81E));

				Assert.Equal(new[] { "Are you sure you want to delete this Mii?", "Mii deleted" }, User.Run(() => User.Click(p, "btnDelete"), "Yes"));
				// A deleted record becomes 92 zero bytes, and the CRC is refreshed.
				Assert.Equal(new byte[92], Db.RecordOf(Database(p), 1));
				Assert.True(Db.CrcMatches(Database(p)));
				Assert.Equal(new[] { "Carla" }, User.Get<ComboBox>(p, "cmbMiiList").Items.Cast<Mii>().Select(m => m.getNombre().TrimEnd('\0')));
			}
		}

		[Fact]
		public void SaveAsAndOverwriteWriteTheRecordsWithTheirCrc()
		{
			Db db = Db.Sample();
			using (Principal p = Open(db))
			{
				// The sample holds no CRC, so the one saved is the program's.
				string copy = User.TempFile("copy.dat");
				// btnGuardar saves to a new path typed into the dialog.
				Assert.Equal(new[] { "All changes made to CFL_DB.dat were saved!" }, User.Run(() => User.Click(p, "btnGuardar"), copy));
				byte[] saved = File.ReadAllBytes(copy);
				Assert.True(Db.CrcMatches(saved));
				Assert.Equal(db.Bytes.Take(0xC81E), saved.Take(0xC81E));

				User.Get<CheckBox>(p, "cbFavorito").Checked = true;
				string path = User.Get<TextBox>(p, "txtRuta").Text;
				// button1 overwrites the loaded file only after confirmation, so declining leaves
				// the file without the favourite change.
				User.Run(() => User.Click(p, "button1"), "No");
				Assert.NotEqual(Database(p), File.ReadAllBytes(path));
				Assert.Equal(new[] { "Are you sure you want to overwrite your existing CFL_DB.dat?", "All changes made to CFL_DB.dat were saved!" },
					User.Run(() => User.Click(p, "button1"), "Yes"));
				saved = File.ReadAllBytes(path);
				Assert.True(new Mii(Db.RecordOf(saved, 0)).getFavorito());
				Assert.True(Db.CrcMatches(saved));
			}
		}

		[Fact]
		public void TheKeySequenceShowsItsMessageAndAWrongKeyRestartsIt()
		{
			// The key sequence works without a loaded database.
			using (Principal p = new Principal())
			{
				p.Show();
				// OnKeyUp is protected, so reflection raises KeyUp on the form as a key release
				// would.
				MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
				Func<Keys[], List<string>> press = keys => User.Run(() =>
				{
					foreach (Keys k in keys)
						keyUp.Invoke(p, new object[] { new KeyEventArgs(k) });
				});
				Keys[] sequence = { Keys.Up, Keys.Up, Keys.Down, Keys.Down, Keys.Left, Keys.Right, Keys.Left, Keys.Right, Keys.B, Keys.A };
				// The whole sequence, ending in B and A, shows one message.
				Assert.Equal(new[] { "You've just achieved absolutely nothing!!!" }, press(sequence));
				// A in place of B shows nothing.
				Assert.Empty(press(new[] { Keys.Up, Keys.Up, Keys.Down, Keys.Down, Keys.Left, Keys.Right, Keys.Left, Keys.Right, Keys.A, Keys.A }));
				// An extra Up keeps the two matched, and a wrong key that begins the sequence starts it again.
				Assert.Single(press(new[] { Keys.Up, Keys.Up, Keys.Up }.Concat(sequence.Skip(2)).ToArray()));
				Assert.Single(press(new[] { Keys.Up, Keys.Up, Keys.Down, Keys.Up }.Concat(sequence.Skip(1)).ToArray()));
			}
		}

		[Fact]
		public void ImportFromWiiIsNotYetImplemented()
		{
			using (Principal p = Open(Db.Sample()))
			{
				User.Get<TabControl>(p, "tabControl1").SelectedTab = User.Get<TabPage>(p, "tbMisc");
				// The Wii import button only shows a placeholder message.
				Assert.Equal(new[] { "Not yet implemented" }, User.Run(() => User.Click(p, "button5")));
			}
		}
	}
}
