/*
 * Exercises export and import from the Misc tab. Export writes the chosen record as it stands in
 * memory, and import fills the first empty record and the first free page and slot. A bad file, a
 * cancelled dialog or a full database changes nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _3dsMiiEditor.Tests
{
	public class ImportExportTests
	{
		private static void ToMiscTab(Principal p)
		{
			User.Get<TabControl>(p, "tabControl1").SelectedTab = User.Get<TabPage>(p, "tbMisc");
		}

		[Fact]
		public void ExportWritesTheChosenRecordAsItStands()
		{
			using (Principal p = PrincipalTests.Open(Db.Sample()))
			{
				PrincipalTests.Choose(p, "Bob");
				// Bob's gender is changed first, so the comparison below shows that export takes
				// the record as edited, not as loaded.
				User.Get<ComboBox>(p, "cmbGender2").SelectedIndex = 0;
				ToMiscTab(p);
				string file = User.TempFile("Bob.3dsmii");
				var messages = User.Run(() => User.Click(p, "btnExportar"), (Action<Form>)(export =>
				{
					ComboBox miis = User.Get<ComboBox>(export, "cmbMiis");
					// The personal Mii is offered, and the empty record 2 is not.
					Assert.Equal(new[] { "Owner", "Bob", "Carla" }, miis.Items.Cast<Mii>().Select(m => m.getNombre().TrimEnd('\0')));
					// With nothing selected the click only warns, so the single path answer goes
					// to the save dialog of the second click.
					User.Click(export, "btnExportar");
					miis.SelectedIndex = 1;
					User.Click(export, "btnExportar");
					export.Close();
				}), file);
				Assert.Equal(new[] { "Please choose a Mii to export.", "Mii exported to " + file }, messages);
				Assert.Equal(new[] { file }, Directory.GetFiles(Path.GetDirectoryName(file)));
				Assert.Equal(Db.RecordOf(PrincipalTests.Database(p), 1), File.ReadAllBytes(file));
			}
		}

		[Fact]
		public void ImportStoresTheMiiInTheFirstEmptyRecordAndFreeSlot()
		{
			// Dora claims page 4, slot 4; import replaces that with the first free position.
			byte[] dora = Db.Record(0x55, 4, 4, Db.Other, "Dora", "Al", gender: 1, hair: 47);
			string file = User.TempFile("Dora.3dsmii");
			File.WriteAllBytes(file, dora);
			using (Principal p = PrincipalTests.Open(Db.Sample()))
			{
				ToMiscTab(p);
				Assert.Equal(new[] { "Mii imported." }, User.Run(() => User.Click(p, "btnImportar"), file));
				// Dora went into record 2, the first empty one, and the list keeps record order.
				Assert.Equal(new[] { "Bob", "Dora", "Carla" }, User.Get<ComboBox>(p, "cmbMiiList").Items.Cast<Mii>().Select(m => m.getNombre().TrimEnd('\0')));

				string saved = User.TempFile("CFL_DB.dat");
				User.Run(() => User.Click(p, "btnGuardar"), saved);
				byte[] db = File.ReadAllBytes(saved);
				Assert.True(Db.CrcMatches(db));
				// Page 0, slot 2 is the first free position: the Mii ID's third byte holds slot then page.
				dora[2] = 0x20;
				Assert.Equal(dora, Db.RecordOf(db, 2));
			}
		}

		[Fact]
		public void ImportRefusesAnInvalidFileAndAFullDatabase()
		{
			string tenBytes = User.TempFile("bad.3dsmii");
			File.WriteAllBytes(tenBytes, new byte[10]);
			string file = User.TempFile("Dora.3dsmii");
			File.WriteAllBytes(file, Db.Record(0x55, 0, 0, Db.Other, "Dora", "Al"));
			using (Principal p = PrincipalTests.Open(Db.Sample()))
			{
				ToMiscTab(p);
				byte[] before = (byte[])PrincipalTests.Database(p).Clone();
				Assert.Equal(new[] { "Invalid .3dsmii file." }, User.Run(() => User.Click(p, "btnImportar"), tenBytes));
				// A null answer cancels the open dialog: no message appears and nothing changes.
				Assert.Empty(User.Run(() => User.Click(p, "btnImportar"), (string)null));
				Assert.Equal(before, PrincipalTests.Database(p));
				Assert.Equal(2, User.Get<ComboBox>(p, "cmbMiiList").Items.Count);
			}

			Db full = Db.Sample();
			// Records 1 to 98 are filled, so together with the personal record 0 no empty record
			// is left.
			for (int k = 1; k < 99; k++)
				full.Put(k, Db.Record(0x60, k / 10, k % 10, Db.Other, "M" + k, "Al"));
			using (Principal p = PrincipalTests.Open(full))
			{
				ToMiscTab(p);
				Assert.Equal(new[] { "Your CFL_DB.dat is full, delete a Mii first." }, User.Run(() => User.Click(p, "btnImportar"), file));
				Assert.Equal(full.Bytes.Take(0xC81E), PrincipalTests.Database(p).Take(0xC81E));
			}
		}
	}
}
