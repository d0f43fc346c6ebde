using System;
using System.IO;
using System.Text;

namespace _3dsMiiEditor.Tests
{
	/// <summary>
	/// Builds CFL_DB.dat files for the tests, laid out by hand as the file format has it: "CFOG" at
	/// 0, record k at 8 + 92*k, the CRC16 of the first 51230 bytes at 0xC81E, high byte first.
	/// </summary>
	internal class Db
	{
		public const int Size = 310560;
		public static readonly byte[] Owner = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77 };
		public static readonly byte[] Other = { 0x88, 0x99, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF };

		public readonly byte[] Bytes = new byte[Size];

		/// <summary>
		/// The personal Mii "Owner" (record 0, page 0 slot 0), "Bob" (record 1, page 0 slot 1) and
		/// "Carla" (record 3, page 1 slot 2); record 2 and those after 3 are empty. No CRC is stored.
		/// </summary>
		public static Db Sample()
		{
			Db db = new Db();
			Encoding.ASCII.GetBytes("CFOG").CopyTo(db.Bytes, 0);
			db.Put(0, Record(0x10, 0, 0, Owner, "Owner", "Me", month: 3, day: 10, color: 4));
			db.Put(1, Record(0x21, 0, 1, Other, "Bob", "Al", gender: 1, color: 7, favorite: true, copying: true, hair: 47));
			db.Put(3, Record(0x31, 1, 2, Other, "Carla", "Al", month: 1, day: 27, sharing: false, special: true, shape: 8));
			return db;
		}

		public static byte[] Record(byte id, int page, int slot, byte[] systemId, string name, string creator,
			int gender = 0, int month = 0, int day = 0, int color = 0, bool favorite = false, bool copying = false,
			bool sharing = true, bool special = false, int skin = 1, int shape = 0, int height = 64, int width = 64,
			int makeup = 0, int wrinkles = 0, int hair = 33, int hairColor = 2, bool flip = false)
		{
			byte[] r = new byte[92];
			r[0] = id;
			r[1] = (byte)(copying ? 0x01 : 0x00);
			r[2] = (byte)(slot << 4 | page);
			r[3] = 0x44;
			systemId.CopyTo(r, 4);
			r[12] = (byte)((special ? 0x00 : 0x80) | 0x15);
			int bits = gender | (month + 1) << 1 | (day + 1) << 5 | color << 10 | (favorite ? 1 << 14 : 0);
			r[24] = (byte)bits;
			r[25] = (byte)(bits >> 8);
			Encoding.Unicode.GetBytes(name).CopyTo(r, 26);
			r[46] = (byte)height;
			r[47] = (byte)width;
			r[48] = (byte)(skin << 5 | shape << 1 | (sharing ? 0 : 1));
			r[49] = (byte)(makeup << 4 | wrinkles);
			r[50] = (byte)hair;
			r[51] = (byte)((flip ? 8 : 0) | hairColor);
			Encoding.Unicode.GetBytes(creator).CopyTo(r, 72);
			return r;
		}

		public void Put(int record, byte[] data)
		{
			data.CopyTo(Bytes, 8 + 92 * record);
		}

		public static byte[] RecordOf(byte[] db, int record)
		{
			byte[] r = new byte[92];
			Array.Copy(db, 8 + 92 * record, r, 0, 92);
			return r;
		}

		/// <summary>Whether the CRC stored at 0xC81E is the one of the file's first 51230 bytes.</summary>
		public static bool CrcMatches(byte[] db)
		{
			return (db[0xC81E] << 8 | db[0xC81F]) == CRC.getCRC(db);
		}

		public string Write()
		{
			string path = User.TempFile("CFL_DB.dat");
			File.WriteAllBytes(path, Bytes);
			return path;
		}
	}
}
