/*
 * Checks how a Mii reads and writes each field of a record laid out by Db.Record. Also checks that
 * the hair-style and face-shape code tables invert each other, that names convert to 20-byte
 * fields and back, and which bytes the CRC covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace _3dsMiiEditor.Tests
{
	public class RecordTests
	{
		[Fact]
		public void AMiiReadsEveryFieldOfItsRecord()
		{
			// Every field is set away from its default, so a field read from the wrong place would
			// show.
			Mii m = new Mii(Db.Record(0x21, 3, 7, Db.Other, "Abcdefghij", "Al", gender: 1, month: 11, day: 30, color: 11,
				favorite: true, copying: true, sharing: false, special: true, skin: 5, shape: 11, height: 127, width: 3,
				makeup: 11, wrinkles: 10, hair: 47, hairColor: 7, flip: true));
			// Byte 2, 0x73, holds slot 7 in the high nibble and page 3 in the low nibble.
			Assert.Equal("21-01-73-44", m.getMiiID());
			Assert.Equal("88-99-AA-BB-CC-DD-EE-FF", m.getSystemID());
			Assert.Equal("Abcdefghij", m.getNombre());
			Assert.Equal("Al", m.getCreador().TrimEnd('\0'));
			Assert.Equal(new[] { 3, 7, 1, 11, 30, 11 }, new[] { m._page, m._slot, m.getGender(), m.getMes(), m.getDia(), m.getColor() });
			Assert.Equal(new[] { true, true, true, true, true }, new[] { m._copying, m.getFavorito(), m.getDisableSharing(), m.getSpecial(), m.getHairFlip() });
			// Stored hair code 47 reads back as style 1.
			Assert.Equal(new[] { 5, 11, 127, 3, 11, 10, 1, 7 },
				new[] { m.getSkin(), m.getShape(), m.getHeight(), m.getWidth(), m.getMakeUp(), m.getWrinkles(), m.getHairStyle(), m.getHairColor() });
		}

		[Fact]
		public void SaveDataWritesEveryFieldBackInPlace()
		{
			Mii m = new Mii(Db.Record(0x21, 0, 1, Db.Other, "Bob", "Al"));
			m.setNombre("Zed");
			m.setCreador("Abcdefghij");
			m.setSystemID("00-11-22-33-44-55-66-77");
			m._page = 9;
			m._slot = 8;
			m._copying = true;
			m.setGender(1);
			m.setMes(11);
			m.setDia(30);
			m.setColor(9);
			m.setFavorito(true);
			m.setDisableSharing(true);
			m.setSpecial(true);
			m.setSkin(5);
			m.setShape(2);
			m.setHeight(127);
			m.setWidth(0);
			m.setMakeUp(11);
			m.setWrinkles(10);
			m.setHairStyle(1);
			m.setHairColor(7);
			m.setHairFlip(true);
			m.saveData();
			// Style 1 is stored as code 47 and shape 2 as code 8, and the system ID becomes the
			// owner's.
			Assert.Equal(Db.Record(0x21, 9, 8, Db.Owner, "Zed", "Abcdefghij", gender: 1, month: 11, day: 30, color: 9,
				favorite: true, copying: true, sharing: false, special: true, skin: 5, shape: 8, height: 127, width: 0,
				makeup: 11, wrinkles: 10, hair: 47, hairColor: 7, flip: true), m._miidata);

			// Hair colour and flip share a byte, and so do makeup and wrinkles: each keeps the other.
			m.setHairFlip(false);
			m.setWrinkles(0);
			m.saveData();
			Assert.Equal(new[] { 7, 11 }, new[] { m.getHairColor(), m.getMakeUp() });
			// Byte 49 keeps makeup 11 in its high nibble with wrinkles 0, byte 50 holds hair code
			// 47, and byte 51 holds colour 7 without flip.
			Assert.Equal(new byte[] { 11 << 4, 47, 7 }, m._miidata.Skip(49).Take(3));
		}

		[Fact]
		public void TheHairStyleAndFaceShapeTablesAreEachOthersInverse()
		{
			Mii m = new Mii(Db.Record(0x21, 0, 1, Db.Other, "Bob", "Al"));
			HashSet<string> stored = new HashSet<string>();
			for (int style = 0; style < 132; style++)
			{
				m.setHairStyle(style);
				// Each of the 132 styles gets its own stored value and reads back to itself.
				Assert.True(stored.Add(m._hairstyle));
				Assert.Equal(style, m.getHairStyle());
			}
			for (int shape = 0; shape < 12; shape++)
			{
				m.setShape(shape);
				m.saveData();
				// A new Mii parsed from the saved bytes must read the same shape back.
				Assert.Equal(shape, new Mii(m._miidata).getShape());
			}
			// The 12 shapes also give 12 different values of byte 48.
			Assert.Equal(12, Enumerable.Range(0, 12).Select(s => { m.setShape(s); m.saveData(); return m._miidata[48]; }).Distinct().Count());
		}

		[Fact]
		public void NamesOfTenCharactersAndShorterConvertBothWays()
		{
			foreach (string name in new[] { "", "A", "Zelda", "Abcdefghij", "Élan", "あいうえおかきくけこ" })
			{
				byte[] expected = new byte[20];
				Encoding.Unicode.GetBytes(name).CopyTo(expected, 0);
				// Each name becomes 20 bytes of UTF-16 padded with zeros; converted back to text,
				// only the padding needs trimming.
				Assert.Equal(expected, Conversion.asciiToByte(name));
				Assert.Equal(name, Conversion.byteToAscii(expected).TrimEnd('\0'));
			}
			// An eleventh character is dropped.
			Assert.Equal(Conversion.asciiToByte("Abcdefghij"), Conversion.asciiToByte("Abcdefghijk"));
		}

		[Fact]
		public void TheCrcOfAKnownBufferCoversItsFirst51230Bytes()
		{
			byte[] data = new byte[Db.Size];
			Encoding.ASCII.GetBytes("123456789").CopyTo(data, 0);
			// Byte 51230 lies just past the covered range, so setting it must not change the
			// result.
			data[51230] = 0xFF;
			// CRC16-CCITT (XModem) of "123456789" and zeros up to 51230 bytes.
			Assert.Equal(0xBAA6, CRC.getCRC(data));
			// Changing the last covered byte must change the result.
			data[51229] = 1;
			Assert.NotEqual(0xBAA6, CRC.getCRC(data));
		}
	}
}
