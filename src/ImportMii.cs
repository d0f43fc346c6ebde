namespace _3dsMiiEditor
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;

	public class ImportMii
	{
		/// <summary>
		/// Asks for a .3dsmii file and stores its Mii in the first empty record. miis comes back
		/// unchanged when the dialog is cancelled or the file can't be imported.
		/// </summary>
		public List<Mii> importMii(bool[,] slots, List<Mii> miis, List<int> disponibilidad)
		{
			OpenFileDialog ofdImportar = new OpenFileDialog();
			ofdImportar.Filter = ".3dsmii files|*.3dsmii|All files|*.*";
			if (ofdImportar.ShowDialog() != DialogResult.OK)
			{
				return miis;
			}
			return importMii(File.ReadAllBytes(ofdImportar.FileName), slots, miis, disponibilidad);
		}

		private List<Mii> importMii(byte[] miiData, bool[,] slots, List<Mii> miis, List<int> disponibilidad)
		{
			if (miiData.Length != 92)
			{
				MessageBox.Show("Invalid .3dsmii file.");
				return miis;
			}
			if (disponibilidad.Count == 0)
			{
				MessageBox.Show("Your CFL_DB.dat is full, delete a Mii first.");
				return miis;
			}
			Mii m = new Mii(miiData);
			// The first position not used by a loaded Mii, page by page.
			for (int i = 0; i < 100; i++)
			{
				if (!slots[i / 10, i % 10])
				{
					m._page = i / 10;
					m._slot = i % 10;
					break;
				}
			}
			m._valueOnList = disponibilidad[0];
			m.saveData();
			miis[m._valueOnList] = m;
			MessageBox.Show("Mii imported.");
			return miis;
		}
	}
}
