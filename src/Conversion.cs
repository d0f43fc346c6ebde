/*
 * Converts between strings and a fixed 20-byte field holding each character as two bytes, low byte
 * first, plus small hex helpers. asciiToByte writes each character as hex with its byte pair
 * swapped, cuts the text into two-digit pieces with split and parses them into bytes. byteToAscii
 * undoes this by swapping each byte pair back and reading four hex digits per character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;

namespace _3dsMiiEditor
{
    public static class Conversion
    {
        public static byte[] asciiToByte(string input)
        {
            char[] asciiCharArray = input.ToCharArray();
            string formattedString = "";
            int asciiDigit;
            string hexString;
            List<String> hexArray;
            byte[] byteArray;
            foreach (char c in asciiCharArray)
            {
                asciiDigit = Convert.ToInt32(c);
                hexString = asciiDigit.ToString("X");
                //Fix the length: it has to be 4
                if (hexString.Length < 3) //we need to add zeros
                    hexString = hexString.PadLeft(2, '0') + "00"; //this is our "padding"
                else
                {
                    // Three- or four-digit codes are padded to four and their halves swapped, so
                    // 0x3042 becomes "4230".
                    hexString = hexString.PadLeft(4, '0');
                    char firstByte = hexString[2];
                    hexString = firstByte.ToString() + hexString[3] + hexString[0] + hexString[1];
                }
                formattedString += hexString;
            }
            hexArray = split(formattedString, 2);

            // Input past 10 characters is cut off, and a shorter one is filled with zero bytes.
            byteArray = new byte[20];
            for (int i = 0; i < byteArray.Length; i++)
            {
                if (i < hexArray.Count)
                    byteArray[i] = (byte)Convert.ToInt32(hexArray[i], 16);
                else
                    byteArray[i] = (byte)Convert.ToInt32("00", 16);
            }
            return byteArray;
        }

        public static string byteToAscii(byte[] input)
        {
            //This is going to swap each two elements after each other so that 1 2 3 4 turns to 2 1 4 3 .
            for (int i = 0; i < input.Length; i = i + 2)
            {
                // The swap changes the caller's array itself, and an odd length makes input[i + 1]
                // fall outside it.
                swap(ref input[i], ref input[i + 1]);
            }

            string hex = BitConverter.ToString(input);
            hex = hex.Replace("-", "");

            StringBuilder sb = new StringBuilder();
            // Each four hex digits, now high byte first, become one character; zero pairs become
            // '\0' characters that stay in the result.
            for (int i = 0; i <= hex.Length - 4; i += 4)
            {
                sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hex.Substring(i, 4), NumberStyles.HexNumber))));
            }
            return sb.ToString();

        }

        static void swap(ref byte a, ref byte b)
        {
            byte temp = a;
            a = b;
            b = temp;
        }

        public static List<string> split(string value, int chunkSize)
        {
            List<string> ChunkList = new List<string>();
            for (int i = 0; i < value.Length; i += chunkSize)
            {
                // The last chunk is shorter when the length is not a multiple of chunkSize.
                if (i + chunkSize > value.Length) ChunkList.Add(value.Substring(i));
                else ChunkList.Add(value.Substring(i, chunkSize));
            }
            return ChunkList;
        }

        public static string hexToBinary(string input, int padding)
        {
            // padding is only a minimum width, and the hex input must fit an int.
            return Convert.ToString(Convert.ToInt32(input, 16), 2).PadLeft(padding, '0');
        }
    }
}
