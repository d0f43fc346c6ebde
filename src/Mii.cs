/*
 * Holds one Mii record as a fixed-layout byte array and turns its fields into editable values and
 * back. The constructor keeps the caller's array and calls extractData, which copies fixed offsets
 * into hex strings, then calls extractBitMapped to split the packed bytes at offsets 24, 48 and 12
 * into ints and bools. Editors change those values through the getters and setters. saveData
 * writes them back into the same array in place, first calling saveBitMapped to rebuild the packed
 * hex strings. Hair style and face shape go through lookup tables between stored codes and list
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace _3dsMiiEditor {
    /// <summary>
    /// Each field is a decoded copy of part of _miidata, and setters change only that copy; nothing
    /// reaches the byte array until saveData runs.
    /// </summary>
    public class Mii {
        /// <summary>
        /// Holds the reference passed to the constructor, so saveData and delete change the
        /// caller's array itself, not a private copy.
        /// </summary>
        public byte[] _miidata = null;
        /// <summary>
        /// _systemid and _miiid keep the BitConverter.ToString form, such as "AA-BB-CC-DD", and
        /// saveData depends on that layout, both for its dash-stripping and for the fixed character
        /// positions it overwrites in _miiid.
        /// </summary>
        string _nombre, _creador, _systemid, _miiid;
        /// <summary>
        /// The two bytes at offsets 24–25 as a "XX-XX" hex string, rebuilt in that exact form by
        /// saveBitMapped.
        /// </summary>
        public string _bitmapped;
        /// <summary>
        /// The single bytes at offsets 48 and 12 as two-digit hex strings, each unpacked bit by bit
        /// in extractBitMapped.
        /// </summary>
        string _bitmapped0x30, _bitmapped0x0C;
        /// <summary>
        /// Bytes 47 and 46 as two-digit uppercase hex strings, parsed with base 16 by getWidth,
        /// getHeight and saveData.
        /// </summary>
        string _width, _height;
        /// <summary>
        /// A four-bit value, 0–15, taken from positions 10–13 of the 16-bit string.
        /// </summary>
        int _color;
        int _gender;
        /// <summary>
        /// Both are zero-based: extraction subtracts 1 from the stored number and saveBitMapped
        /// adds it back.
        /// </summary>
        int _mes, _dia;
        bool _favorito, _disableSharing;
        /// <summary>
        /// _skin has three bits (0–7); _faceShape holds the raw four-bit stored code, not the list
        /// position returned by getShape.
        /// </summary>
        int _skin, _faceShape;
        bool _isSpecial;
        /// <summary>
        /// Seven characters, each '0' or '1', copied unchanged from the byte at offset 12 and
        /// written back after the special bit.
        /// </summary>
        string _creationDate;
        /// <summary>
        /// Two-digit hex strings for bytes 50, 49 and 51; the last two hold two packed values each,
        /// which the paired getters and setters split.
        /// </summary>
        public string _hairstyle, _makeUpWrinkles, _hairFlipColor;
        /// <summary>
        /// Read from characters 7 and 6 of _miiid, so each holds one hex digit, parsed here as a
        /// decimal digit.
        /// </summary>
        public int _page, _slot;
        public bool _copying;
        public int _valueOnList;


        /// <summary>
        /// Parsing starts at once, so the array must already hold at least the bytes up to offset
        /// 91 that extractData reads.
        /// </summary>
        public Mii( byte[] dataChunk ) {
            this._miidata = dataChunk;
            extractData();
        }
        //Parse bitmapped values
        public void extractBitMapped() {
            // Characters 0–15 are indexed, so the binary string must hold at least 16.
            string binary = Conversion.hexToBinary( this._bitmapped.Replace( "-", "" ), 16 );
            // A '0' at position 7 gives 0; any other character gives 1.
            _gender = binary[ 7 ] == '0' ? 0 : 1;

            // Positions 10–13 read as one binary number, so the colour runs 0–15.
            this._color = Convert.ToInt32(
                binary[ 10 ].ToString() +
                binary[ 11 ].ToString() +
                binary[ 12 ].ToString() +
                binary[ 13 ].ToString(), 2
                );

            // Positions 3–6 form the month as stored; for example "0110" is 6, kept as 5.
            this._mes = Convert.ToInt32(
                binary[ 3 ].ToString() +
                binary[ 4 ].ToString() +
                binary[ 5 ].ToString() +
                binary[ 6 ].ToString(), 2
                ) - 1; //El mes empieza contando desde 0

            // The day's five bits are split: its two high bits sit at positions 14–15 and its
            // three low bits at positions 0–2. For "4C-13", whose bits are 0100110000010011, this
            // reads 1,1,0,1,0 = 26, stored as 25; month reads 0110 = 6 → 5, colour 0100 = 4 and
            // gender 0.
            this._dia = Convert.ToInt32(
                binary[ 14 ].ToString() +
                binary[ 15 ].ToString() +
                binary[ 0 ].ToString() +
                binary[ 1 ].ToString() +
                binary[ 2 ].ToString(), 2
                ) - 1; //El dia empieza contando desde 0

            // Position 8 is not read; saveBitMapped always writes a 0 there.
            this._favorito = Convert.ToInt32( binary[ 9 ].ToString() ) == 1;

            // Reuses the variable for the second packed byte, from offset 48; positions 0–7 are
            // used.
            binary = Conversion.hexToBinary( this._bitmapped0x30.Replace( "-", "" ), 8 );
            // Position 7, the lowest bit of the byte, holds the sharing flag.
            _disableSharing = Convert.ToInt32( binary[ 7 ].ToString() ) == 1;

            // For "2B", bits 00101011, skin is 001 = 1, face code is 0101 = 5 and the sharing flag
            // is 1.
            this._skin = Convert.ToInt32(
                binary[ 0 ].ToString() +
                binary[ 1 ].ToString() +
                binary[ 2 ].ToString(), 2
                );

            // Positions 3–6 give the raw face code, which getShape and setShape translate.
            this._faceShape = Convert.ToInt32(
                binary[ 3 ].ToString() +
                binary[ 4 ].ToString() +
                binary[ 5 ].ToString() +
                binary[ 6 ].ToString(), 2
                );

            // The third packed byte, from offset 12.
            binary = Conversion.hexToBinary( this._bitmapped0x0C.Replace( "-", "" ), 8 );
            // The flag is inverted: a 0 bit means special and a 1 means not, matching the encoding
            // in saveBitMapped.
            _isSpecial = Convert.ToInt32( binary[ 0 ].ToString() ) == 0;
            // The remaining seven bits are kept as text so that saveBitMapped can append them
            // unchanged.
            this._creationDate = binary[ 1 ].ToString() + binary[ 2 ].ToString() + binary[ 3 ].ToString() +
                binary[ 4 ].ToString() + binary[ 5 ].ToString() + binary[ 6 ].ToString() + binary[ 7 ].ToString();
        }

        //Save bitmapped values
        public void saveBitMapped() {
            // Gives "0" or "1" for the values extraction produces; only its first character is
            // used below.
            string gender = Convert.ToString( _gender, 2 );
            string color = Convert.ToString( this._color, 2 ).PadLeft( 4, '0' );
            // Adds back the 1 removed during extraction and pads to the four-bit width the layout
            // needs.
            string mes = Convert.ToString( this._mes + 1, 2 ).PadLeft( 4, '0' );
            // Pads to five characters because the day is split across both bytes below.
            string dia = Convert.ToString( this._dia + 1, 2 ).PadLeft( 5, '0' );
            string favorito = this._favorito ? "1" : "0";
            string disableSharing = this._disableSharing ? "1" : "0";
            // Writes the inverted bit that extractBitMapped expects, so special becomes 0.
            string special = this._isSpecial ? "0" : "1";
            string skin = Convert.ToString( this._skin, 2 ).PadLeft( 3, '0' );
            string faceShape = Convert.ToString( this._faceShape, 2 ).PadLeft( 4, '0' );

            // Rebuilds the 16 positions in the same order extractBitMapped reads them: day low
            // bits, month, gender, a forced 0, favourite, colour, day high bits. With day 25,
            // month 5, colour 4 and gender 0 this gives 0100110000010011 = 0x4C13, giving back
            // "4C-13".
            string bitmapped = dia[ 2 ].ToString() + dia[ 3 ] + dia[ 4 ] + mes[ 0 ] + mes[ 1 ] +
                mes[ 2 ] + mes[ 3 ] + gender[ 0 ] + "0" + favorito[ 0 ] + color[ 0 ] +
                color[ 1 ] + color[ 2 ] + color[ 3 ] + dia[ 0 ] + dia[ 1 ];

            // Three plus four plus one characters, the same order as extraction reads them from
            // offset 48.
            string bitmapped0x30 = skin + faceShape + disableSharing;
            // One bit plus the seven stored characters, eight bits in all.
            string bitmapped0x0C = special + this._creationDate;

            // Padding to four hex digits keeps leading zero nibbles so that the split below always
            // finds two full bytes.
            string parsed = Convert.ToInt32( bitmapped, 2 ).ToString( "X" ).PadLeft( 4, '0' );
            // Inserts the dash to match the BitConverter form read at load, which saveData strips
            // again before parsing.
            this._bitmapped = parsed[ 0 ].ToString() + parsed[ 1 ] + "-" + parsed[ 2 ] + parsed[ 3 ];

            // Padding to two digits gives a value like 0x05 as "05", so each string always holds
            // one whole byte.
            this._bitmapped0x30 = Convert.ToInt32( bitmapped0x30, 2 ).ToString( "X" ).PadLeft( 2, '0' );
            this._bitmapped0x0C = Convert.ToInt32( bitmapped0x0C, 2 ).ToString( "X" ).PadLeft( 2, '0' );
        }

        /// <summary>
        /// Reads fields at fixed offsets of _miidata into the decoded fields and finishes by
        /// unpacking the bit fields, so any later changes to the offsets must be mirrored in
        /// saveData.
        /// </summary>
        public void extractData() {
            // Counts consecutive zero bytes; two in a row end the copy.
            int contador = 0;
            byte[] miiName = new byte[ 20 ];
            // Copies at most 20 bytes from offset 26, and bytes after the stop stay zero in the
            // fresh buffer.
            for ( int i = 26; i - 26 < miiName.Length; i++ ) {

                // The check comes before the copy, so both zero bytes of the pair are copied
                // before the loop stops; for name bytes 41,00,00,42 it copies three bytes and
                // drops the 42.
                if ( contador == 2 )
                    break;
                miiName[ i - 26 ] = this._miidata[ i ];
                if ( miiName[ i - 26 ] == 0 )
                    contador++;
                else
                    contador = 0;
            }
            // One-element arrays let BitConverter.ToString format each single byte as a two-digit
            // hex string like "0A".
            byte[] height = new byte[ 1 ];
            byte[] width = new byte[ 1 ];
            byte[] hairstyle = new byte[ 1 ];
            byte[] wrinkles = new byte[ 1 ];
            byte[] haircolor = new byte[ 1 ];

            // Byte 48 is skipped here; it is read below as the second packed byte.
            height[ 0 ] = this._miidata[ 46 ];
            width[ 0 ] = this._miidata[ 47 ];
            hairstyle[ 0 ] = this._miidata[ 50 ];
            wrinkles[ 0 ] = this._miidata[ 49 ];
            haircolor[ 0 ] = this._miidata[ 51 ];

            // A single byte yields two hex digits with no dash, which is the format the hex
            // getters and setters expect.
            this._height = BitConverter.ToString( height );
            this._width = BitConverter.ToString( width );
            this._hairstyle = BitConverter.ToString( hairstyle );
            this._makeUpWrinkles = BitConverter.ToString( wrinkles );
            this._hairFlipColor = BitConverter.ToString( haircolor );

            contador = 0;
            byte[] miiCreator = new byte[ 20 ];
            // Same two-zero stop rule as for the name, over 20 bytes from offset 72.
            for ( int i = 72; i - 72 < miiCreator.Length; i++ ) {

                if ( contador == 2 )
                    break;
                miiCreator[ i - 72 ] = this._miidata[ i ];
                if ( miiCreator[ i - 72 ] == 0 )
                    contador++;
                else
                    contador = 0;
            }
            // Both buffers go to the shared conversion helper, zero padding included.
            this._nombre = Conversion.byteToAscii( miiName );
            this._creador = Conversion.byteToAscii( miiCreator );

            // The record layout begins with the ID at 0–3 and the system ID at 4–11; the packed
            // bytes at 24–25, 48 and 12 follow.
            byte[] systemId = new byte[ 8 ];
            byte[] miiId = new byte[ 4 ];
            byte[] bitmapped = new byte[ 2 ];
            byte[] bitmapped0x30 = new byte[ 1 ];
            byte[] bitmapped0x0C = new byte[ 1 ];
            // Bytes 0–3 hold the ID, later read by character position in its hex string.
            for ( int i = 0; i < miiId.Length; i++ ) {
                miiId[ i ] = this._miidata[ i ];
            }
            // Eight bytes from offset 4, ending at 11, just before the packed byte at 12.
            for ( int i = 4; i - 4 < systemId.Length; i++ ) {
                systemId[ i - 4 ] = this._miidata[ i ];
            }
            // Offsets 24–25, directly before the name at 26.
            for ( int i = 24; i - 24 < bitmapped.Length; i++ ) {
                bitmapped[ i - 24 ] = this._miidata[ i ];
            }
            for ( int i = 48; i - 48 < bitmapped0x30.Length; i++ ) {
                bitmapped0x30[ i - 48 ] = this._miidata[ i ];
            }
            for ( int i = 12; i - 12 < bitmapped0x0C.Length; i++ ) {
                bitmapped0x0C[ i - 12 ] = this._miidata[ i ];
            }

            // Multi-byte arrays become dash-separated pairs, such as "01-23-45-67"; characters 4,
            // 6 and 7 are read below.
            this._miiid = BitConverter.ToString( miiId );
            this._systemid = BitConverter.ToString( systemId );
            this._bitmapped = BitConverter.ToString( bitmapped );
            this._bitmapped0x30 = BitConverter.ToString( bitmapped0x30 );
            this._bitmapped0x0C = BitConverter.ToString( bitmapped0x0C );
            // Character 4 is the low hex digit of the second ID byte; in "01-23-45-67" it is '3'.
            this._copying = this._miiid[ 4 ].ToString() == "1" ? true : false;
            // Characters 7 and 6 are the low and high digits of the third ID byte; in
            // "01-23-45-67" page is 5 and slot 4.
            this._page = Convert.ToInt32( this._miiid[ 7 ].ToString() );
            this._slot = Convert.ToInt32( this._miiid[ 6 ].ToString() );
            // Must run last, after the packed hex strings above are filled in.
            extractBitMapped();
        }

        //Save mii data into byte chunk
        public void saveData() {
            //Save Name into byte chunk
            bool repeated = false;
            // The name goes back to offset 26, where extractData reads it from.
            byte[] miiName = Conversion.asciiToByte( this._nombre );
            // Writes one byte per element of the converted array, so the array's length decides
            // how much of the record is overwritten.
            for ( int i = 26; i < miiName.Length + 26; i++ ) {
                this._miidata[ i ] = miiName[ i - 26 ];
                repeated = miiName[ i - 26 ] == 0 ? true : false; //Reset Name if end was found
                if ( repeated )
                    miiName[ i - 26 ] = 0;
            }

            //Save Creator into byte chunk
            repeated = false;
            byte[] miiCreator = Conversion.asciiToByte( this._creador );
            // The creator goes back to offset 72, one byte per element, in the same way as the
            // name.
            for ( int i = 72; i < miiCreator.Length + 72; i++ ) {
                this._miidata[ i ] = miiCreator[ i - 72 ];
                repeated = miiCreator[ i - 72 ] == 0 ? true : false; //Reset Creator if end was found
                if ( repeated )
                    miiCreator[ i - 72 ] = 0;
            }

            //Save SystemID into byte chunk
            List<string> sysId = split( this._systemid.Replace( "-", "" ), 2 );
            // The dash-stripped string is cut into two-character pairs, each parsed as one hex
            // byte.
            byte[] sysIdBytes = new byte[ sysId.Count ];
            for ( int i = 0; i < sysId.Count; i++ ) {
                sysIdBytes[ i ] = (byte) Convert.ToInt32( sysId[ i ], 16 );
            }

            // Writes back from offset 4, where extractData reads the system ID.
            for ( int i = 4; i < sysIdBytes.Length + 4; i++ ) {
                this._miidata[ i ] = sysIdBytes[ i - 4 ];
            }

            char copying = this._copying ? '1' : '0';
            // Edits the hex text of the ID directly, at the same character positions extractData
            // reads copying, page and slot from.
            StringBuilder sb = new StringBuilder( this._miiid );
            sb[ 4 ] = copying;
            // Stores only the first character of the decimal number, so values 0–9 fit; page 3
            // gives '3'.
            sb[ 7 ] = this._page.ToString()[ 0 ];
            sb[ 6 ] = this._slot.ToString()[ 0 ];
            this._miiid = sb.ToString();

            //Save MiiId into byte chunk
            List<string> miiId = split( this._miiid.Replace( "-", "" ), 2 );
            // The edited ID string goes back into bytes 0–3 with the same pair-by-pair hex parse.
            byte[] miiIdBytes = new byte[ miiId.Count ];
            for ( int i = 0; i < miiId.Count; i++ ) {
                miiIdBytes[ i ] = (byte) Convert.ToInt32( miiId[ i ], 16 );
            }

            for ( int i = 0; i < miiIdBytes.Length; i++ ) {
                this._miidata[ i ] = miiIdBytes[ i ];
            }
            //Hexadecimal values
            this._miidata[ 50 ] = (byte) Convert.ToInt32( this._hairstyle, 16 );
            // Each string must still be valid hex; the setters keep it as two uppercase digits.
            this._miidata[ 46 ] = (byte) Convert.ToInt32( this._height, 16 );
            this._miidata[ 47 ] = (byte) Convert.ToInt32( this._width, 16 );
            this._miidata[ 49 ] = (byte) Convert.ToInt32( this._makeUpWrinkles, 16 );
            this._miidata[ 51 ] = (byte) Convert.ToInt32( this._hairFlipColor, 16 );
            // Must come before the three writes below, which read the packed hex strings; without
            // it, edits made through setters such as setGender or setSkin would be dropped and the
            // load-time bytes rewritten.
            saveBitMapped();

            //Save values for bitmapped
            List<string> bitmapped = split( this._bitmapped.Replace( "-", "" ), 2 );
            // "4C-13" becomes "4C13", then the bytes 0x4C and 0x13, written to offsets 24 and 25.
            byte[] bitmappedBytes = new byte[ bitmapped.Count ];

            for ( int i = 0; i < bitmapped.Count; i++ ) {
                bitmappedBytes[ i ] = (byte) Convert.ToInt32( bitmapped[ i ], 16 );
            }

            for ( int i = 24; i < bitmappedBytes.Length + 24; i++ ) {
                this._miidata[ i ] = bitmappedBytes[ i - 24 ];
            }

            // A single byte written back to offset 48.
            List<string> bitmapped0x30 = split( this._bitmapped0x30.Replace( "-", "" ), 2 );
            byte[] bitmapped0x30bytes = new byte[ bitmapped0x30.Count ];

            for ( int i = 0; i < bitmapped0x30.Count; i++ ) {
                bitmapped0x30bytes[ i ] = (byte) Convert.ToInt32( bitmapped0x30[ i ], 16 );
            }

            for ( int i = 48; i < bitmapped0x30bytes.Length + 48; i++ ) {
                this._miidata[ i ] = bitmapped0x30bytes[ i - 48 ];
            }

            // A single byte written back to offset 12.
            List<string> bitmapped0x0C = split( this._bitmapped0x0C.Replace( "-", "" ), 2 );
            byte[] bitmapped0x0Cbytes = new byte[ bitmapped0x0C.Count ];

            for ( int i = 0; i < bitmapped0x0C.Count; i++ ) {
                bitmapped0x0Cbytes[ i ] = (byte) Convert.ToInt32( bitmapped0x0C[ i ], 16 );
            }

            for ( int i = 12; i < bitmapped0x0Cbytes.Length + 12; i++ ) {
                this._miidata[ i ] = bitmapped0x0Cbytes[ i - 12 ];
            }
        }

        /// <summary>
        /// Zeroes every byte of the shared array in place and then shows a message box; the decoded
        /// fields keep their old values.
        /// </summary>
        public void delete() {
            for ( int i = 0; i < this._miidata.Length; i++ ) {
                this._miidata[ i ] = 0x00;
            }
            MessageBox.Show( "Mii deleted" );
        }

        /// <summary>
        /// Returns the decoded name, so a list showing this object shows the name; it reflects
        /// setNombre at once, before any save.
        /// </summary>
        public override string ToString() {
            return this._nombre;
        }

        public string getNombre() {
            return this._nombre;
        }

        public string getCreador() {
            return this._creador;
        }

        /// <summary>
        /// Returns the dash-separated hex form read at load or set by setSystemID.
        /// </summary>
        public string getSystemID() {
            return this._systemid;
        }

        public string getMiiID() {
            return this._miiid;
        }

        public void setNombre( string nombre ) {
            this._nombre = nombre;
        }

        public void setCreador( string creador ) {
            this._creador = creador;
        }

        /// <summary>
        /// saveData strips the dashes and parses the rest as hex pairs, so the value must be in
        /// that form.
        /// </summary>
        public void setSystemID( string systemid ) {
            this._systemid = systemid;
        }

        /// <summary>
        /// saveData replaces characters 4, 6 and 7 of the value before parsing it, so it must have
        /// at least eight characters in the dash-separated hex form.
        /// </summary>
        public void setMiiID( string miiid ) {
            this._miiid = miiid;
        }

        /// <summary>
        /// Cuts the string into pieces of chunkSize characters; a shorter tail becomes the last
        /// piece, so "A1B2C" with 2 gives "A1", "B2", "C", and an empty string gives an empty list.
        /// </summary>
        public static List<string> split( string value, int chunkSize ) {
            List<string> out_ = new List<string>();
            for ( int i = 0; i < value.Length; i += chunkSize ) {
                // Handles the tail that would run past the end, where Substring with a length
                // would throw.
                if ( i + chunkSize > value.Length ) {
                    out_.Add( value.Substring( i ) );
                } else {
                    out_.Add( value.Substring( i, chunkSize ) );
                }
            }
            return out_;
        }

        /// <summary>
        /// Only 0–15 fit the four bit positions saveBitMapped writes.
        /// </summary>
        public void setColor( int color ) {
            this._color = color;
        }

        public int getColor() {
            return this._color;
        }

        public void setGender( int gender ) {
            this._gender = gender;
        }

        public int getGender() {
            return this._gender;
        }

        /// <summary>
        /// Takes the zero-based day; saveBitMapped stores it plus 1 in five bits.
        /// </summary>
        public void setDia( int dia ) {
            this._dia = dia;
        }

        public int getDia() {
            return this._dia;
        }

        /// <summary>
        /// Takes the zero-based month; saveBitMapped stores it plus 1 in four bits.
        /// </summary>
        public void setMes( int mes ) {
            this._mes = mes;
        }

        public int getMes() {
            return this._mes;
        }

        public bool getDisableSharing() {
            return this._disableSharing;
        }

        public void setDisableSharing( bool disableSharing ) {
            this._disableSharing = disableSharing;
        }

        public int getSkin() {
            return this._skin;
        }

        public void setSkin( int skin ) {
            this._skin = skin;
        }

        /// <summary>
        /// Maps the stored four-bit face code to a list position: codes 0–7 fill positions in
        /// pairs, with codes 8–11 placed after each pair (positions 2, 5, 8, 11). Code 8 gives 2
        /// and code 2 gives 3; any code from 12 to 15 falls through to 0.
        /// </summary>
        public int getShape() {
            int val = 0;
            switch ( this._faceShape ) {
                case 0:
                    val = 0;
                    break;
                case 1:
                    val = 1;
                    break;
                case 8:
                    val = 2;
                    break;
                case 2:
                    val = 3;
                    break;
                case 3:
                    val = 4;
                    break;
                case 9:
                    val = 5;
                    break;
                case 4:
                    val = 6;
                    break;
                case 5:
                    val = 7;
                    break;
                case 10:
                    val = 8;
                    break;
                case 6:
                    val = 9;
                    break;
                case 7:
                    val = 10;
                    break;
                case 11:
                    val = 11;
                    break;
            }

            return val;
        }

        /// <summary>
        /// The inverse of getShape: position 2 stores code 8 and position 3 stores code 2. A
        /// position outside 0–11 stores code 0.
        /// </summary>
        public void setShape( int shape ) {
            int val = 0;
            switch ( shape ) {
                case 0:
                    val = 0;
                    break;
                case 1:
                    val = 1;
                    break;
                case 2:
                    val = 8;
                    break;
                case 3:
                    val = 2;
                    break;
                case 4:
                    val = 3;
                    break;
                case 5:
                    val = 9;
                    break;
                case 6:
                    val = 4;
                    break;
                case 7:
                    val = 5;
                    break;
                case 8:
                    val = 10;
                    break;
                case 9:
                    val = 6;
                    break;
                case 10:
                    val = 7;
                    break;
                case 11:
                    val = 11;
                    break;
            }
            this._faceShape = val;
        }

        public bool getFavorito() {
            return this._favorito;
        }

        public void setFavorito( bool favorito ) {
            this._favorito = favorito;
        }

        /// <summary>
        /// Parses the two-digit hex string; "64" gives 100.
        /// </summary>
        public int getWidth() {
            return Convert.ToInt32( this._width, 16 );
        }

        /// <summary>
        /// Formats as uppercase hex padded to two digits, the form saveData parses; 100 becomes
        /// "64".
        /// </summary>
        public void setWidth( int width ) {
            this._width = width.ToString( "X" ).PadLeft( 2, '0' );
        }

        public int getHeight() {
            return Convert.ToInt32( this._height, 16 );
        }

        /// <summary>
        /// Same two-digit uppercase hex form as setWidth, read back by getHeight and saveData.
        /// </summary>
        public void setHeight( int height ) {
            this._height = height.ToString( "X" ).PadLeft( 2, '0' );
        }

        public void setSpecial( bool special ) {
            this._isSpecial = special;
        }

        public bool getSpecial() {
            return this._isSpecial;
        }

        /// <summary>
        /// Translates the stored hair byte into a list position through a 132-entry table; for
        /// example the stored byte "21" (33) gives 0. setHairStyle holds the reverse table, so the
        /// two must be edited together. A stored value not in the table also returns 0.
        /// </summary>
        public int getHairStyle() {
            int data = Convert.ToInt32( this._hairstyle, 16 );
            int val = 0;
            switch ( data ) {
                case 33:
                    val = 0;
                    break;
                case 47:
                    val = 1;
                    break;
                case 40:
                    val = 2;
                    break;
                case 37:
                    val = 3;
                    break;
                case 32:
                    val = 4;
                    break;
                case 107:
                    val = 5;
                    break;
                case 48:
                    val = 6;
                    break;
                case 51:
                    val = 7;
                    break;
                case 55:
                    val = 8;
                    break;
                case 70:
                    val = 9;
                    break;
                case 44:
                    val = 10;
                    break;
                case 66:
                    val = 11;
                    break;
                case 52:
                    val = 12;
                    break;
                case 50:
                    val = 13;
                    break;
                case 38:
                    val = 14;
                    break;
                case 49:
                    val = 15;
                    break;
                case 43:
                    val = 16;
                    break;
                case 31:
                    val = 17;
                    break;
                case 56:
                    val = 18;
                    break;
                case 68:
                    val = 19;
                    break;
                case 62:
                    val = 20;
                    break;
                case 115:
                    val = 21;
                    break;
                case 76:
                    val = 22;
                    break;
                case 119:
                    val = 23;
                    break;
                case 64:
                    val = 24;
                    break;
                case 81:
                    val = 25;
                    break;
                case 116:
                    val = 26;
                    break;
                case 121:
                    val = 27;
                    break;
                case 22:
                    val = 28;
                    break;
                case 58:
                    val = 29;
                    break;
                case 60:
                    val = 30;
                    break;
                case 87:
                    val = 31;
                    break;
                case 125:
                    val = 32;
                    break;
                case 117:
                    val = 33;
                    break;
                case 73:
                    val = 34;
                    break;
                case 75:
                    val = 35;
                    break;
                case 42:
                    val = 36;
                    break;
                case 89:
                    val = 37;
                    break;
                case 57:
                    val = 38;
                    break;
                case 54:
                    val = 39;
                    break;
                case 80:
                    val = 40;
                    break;
                case 34:
                    val = 41;
                    break;
                case 23:
                    val = 42;
                    break;
                case 86:
                    val = 43;
                    break;
                case 88:
                    val = 44;
                    break;
                case 118:
                    val = 45;
                    break;
                case 39:
                    val = 46;
                    break;
                case 36:
                    val = 47;
                    break;
                case 45:
                    val = 48;
                    break;
                case 67:
                    val = 49;
                    break;
                case 59:
                    val = 50;
                    break;
                case 65:
                    val = 51;
                    break;
                case 41:
                    val = 52;
                    break;
                case 30:
                    val = 53;
                    break;
                case 12:
                    val = 54;
                    break;
                case 16:
                    val = 55;
                    break;
                case 10:
                    val = 56;
                    break;
                case 82:
                    val = 57;
                    break;
                case 128:
                    val = 58;
                    break;
                case 129:
                    val = 59;
                    break;
                case 14:
                    val = 60;
                    break;
                case 95:
                    val = 61;
                    break;
                case 105:
                    val = 62;
                    break;
                case 100:
                    val = 63;
                    break;
                case 6:
                    val = 64;
                    break;
                case 20:
                    val = 65;
                    break;
                case 93:
                    val = 66;
                    break;
                case 102:
                    val = 67;
                    break;
                case 27:
                    val = 68;
                    break;
                case 4:
                    val = 69;
                    break;
                case 17:
                    val = 70;
                    break;
                case 110:
                    val = 71;
                    break;
                case 123:
                    val = 72;
                    break;
                case 8:
                    val = 73;
                    break;
                case 106:
                    val = 74;
                    break;
                case 72:
                    val = 75;
                    break;
                case 3:
                    val = 76;
                    break;
                case 21:
                    val = 77;
                    break;
                case 0:
                    val = 78;
                    break;
                case 98:
                    val = 79;
                    break;
                case 63:
                    val = 80;
                    break;
                case 90:
                    val = 81;
                    break;
                case 11:
                    val = 82;
                    break;
                case 120:
                    val = 83;
                    break;
                case 5:
                    val = 84;
                    break;
                case 74:
                    val = 85;
                    break;
                case 108:
                    val = 86;
                    break;
                case 94:
                    val = 87;
                    break;
                case 124:
                    val = 88;
                    break;
                case 25:
                    val = 89;
                    break;
                case 99:
                    val = 90;
                    break;
                case 69:
                    val = 91;
                    break;
                case 35:
                    val = 92;
                    break;
                case 13:
                    val = 93;
                    break;
                case 122:
                    val = 94;
                    break;
                case 113:
                    val = 95;
                    break;
                case 53:
                    val = 96;
                    break;
                case 24:
                    val = 97;
                    break;
                case 85:
                    val = 98;
                    break;
                case 83:
                    val = 99;
                    break;
                case 71:
                    val = 100;
                    break;
                case 131:
                    val = 101;
                    break;
                case 96:
                    val = 102;
                    break;
                case 101:
                    val = 103;
                    break;
                case 29:
                    val = 104;
                    break;
                case 7:
                    val = 105;
                    break;
                case 15:
                    val = 106;
                    break;
                case 112:
                    val = 107;
                    break;
                case 79:
                    val = 108;
                    break;
                case 1:
                    val = 109;
                    break;
                case 109:
                    val = 110;
                    break;
                case 127:
                    val = 111;
                    break;
                case 91:
                    val = 112;
                    break;
                case 26:
                    val = 113;
                    break;
                case 61:
                    val = 114;
                    break;
                case 103:
                    val = 115;
                    break;
                case 2:
                    val = 116;
                    break;
                case 77:
                    val = 117;
                    break;
                case 18:
                    val = 118;
                    break;
                case 92:
                    val = 119;
                    break;
                case 84:
                    val = 120;
                    break;
                case 9:
                    val = 121;
                    break;
                case 19:
                    val = 122;
                    break;
                case 130:
                    val = 123;
                    break;
                case 97:
                    val = 124;
                    break;
                case 104:
                    val = 125;
                    break;
                case 46:
                    val = 126;
                    break;
                case 78:
                    val = 127;
                    break;
                case 28:
                    val = 128;
                    break;
                case 114:
                    val = 129;
                    break;
                case 126:
                    val = 130;
                    break;
                case 111:
                    val = 131;
                    break;
            }
            return val;
        }

        /// <summary>
        /// Reverses getHairStyle's table for positions 0–131; position 0 becomes 33, stored as
        /// "21". Any other position stores 0.
        /// </summary>
        public void setHairStyle( int hair ) {
            int val = 0;
            switch ( hair ) {
                case 0:
                    val = 33;
                    break;
                case 1:
                    val = 47;
                    break;
                case 2:
                    val = 40;
                    break;
                case 3:
                    val = 37;
                    break;
                case 4:
                    val = 32;
                    break;
                case 5:
                    val = 107;
                    break;
                case 6:
                    val = 48;
                    break;
                case 7:
                    val = 51;
                    break;
                case 8:
                    val = 55;
                    break;
                case 9:
                    val = 70;
                    break;
                case 10:
                    val = 44;
                    break;
                case 11:
                    val = 66;
                    break;
                case 12:
                    val = 52;
                    break;
                case 13:
                    val = 50;
                    break;
                case 14:
                    val = 38;
                    break;
                case 15:
                    val = 49;
                    break;
                case 16:
                    val = 43;
                    break;
                case 17:
                    val = 31;
                    break;
                case 18:
                    val = 56;
                    break;
                case 19:
                    val = 68;
                    break;
                case 20:
                    val = 62;
                    break;
                case 21:
                    val = 115;
                    break;
                case 22:
                    val = 76;
                    break;
                case 23:
                    val = 119;
                    break;
                case 24:
                    val = 64;
                    break;
                case 25:
                    val = 81;
                    break;
                case 26:
                    val = 116;
                    break;
                case 27:
                    val = 121;
                    break;
                case 28:
                    val = 22;
                    break;
                case 29:
                    val = 58;
                    break;
                case 30:
                    val = 60;
                    break;
                case 31:
                    val = 87;
                    break;
                case 32:
                    val = 125;
                    break;
                case 33:
                    val = 117;
                    break;
                case 34:
                    val = 73;
                    break;
                case 35:
                    val = 75;
                    break;
                case 36:
                    val = 42;
                    break;
                case 37:
                    val = 89;
                    break;
                case 38:
                    val = 57;
                    break;
                case 39:
                    val = 54;
                    break;
                case 40:
                    val = 80;
                    break;
                case 41:
                    val = 34;
                    break;
                case 42:
                    val = 23;
                    break;
                case 43:
                    val = 86;
                    break;
                case 44:
                    val = 88;
                    break;
                case 45:
                    val = 118;
                    break;
                case 46:
                    val = 39;
                    break;
                case 47:
                    val = 36;
                    break;
                case 48:
                    val = 45;
                    break;
                case 49:
                    val = 67;
                    break;
                case 50:
                    val = 59;
                    break;
                case 51:
                    val = 65;
                    break;
                case 52:
                    val = 41;
                    break;
                case 53:
                    val = 30;
                    break;
                case 54:
                    val = 12;
                    break;
                case 55:
                    val = 16;
                    break;
                case 56:
                    val = 10;
                    break;
                case 57:
                    val = 82;
                    break;
                case 58:
                    val = 128;
                    break;
                case 59:
                    val = 129;
                    break;
                case 60:
                    val = 14;
                    break;
                case 61:
                    val = 95;
                    break;
                case 62:
                    val = 105;
                    break;
                case 63:
                    val = 100;
                    break;
                case 64:
                    val = 6;
                    break;
                case 65:
                    val = 20;
                    break;
                case 66:
                    val = 93;
                    break;
                case 67:
                    val = 102;
                    break;
                case 68:
                    val = 27;
                    break;
                case 69:
                    val = 4;
                    break;
                case 70:
                    val = 17;
                    break;
                case 71:
                    val = 110;
                    break;
                case 72:
                    val = 123;
                    break;
                case 73:
                    val = 8;
                    break;
                case 74:
                    val = 106;
                    break;
                case 75:
                    val = 72;
                    break;
                case 76:
                    val = 3;
                    break;
                case 77:
                    val = 21;
                    break;
                case 78:
                    val = 0;
                    break;
                case 79:
                    val = 98;
                    break;
                case 80:
                    val = 63;
                    break;
                case 81:
                    val = 90;
                    break;
                case 82:
                    val = 11;
                    break;
                case 83:
                    val = 120;
                    break;
                case 84:
                    val = 5;
                    break;
                case 85:
                    val = 74;
                    break;
                case 86:
                    val = 108;
                    break;
                case 87:
                    val = 94;
                    break;
                case 88:
                    val = 124;
                    break;
                case 89:
                    val = 25;
                    break;
                case 90:
                    val = 99;
                    break;
                case 91:
                    val = 69;
                    break;
                case 92:
                    val = 35;
                    break;
                case 93:
                    val = 13;
                    break;
                case 94:
                    val = 122;
                    break;
                case 95:
                    val = 113;
                    break;
                case 96:
                    val = 53;
                    break;
                case 97:
                    val = 24;
                    break;
                case 98:
                    val = 85;
                    break;
                case 99:
                    val = 83;
                    break;
                case 100:
                    val = 71;
                    break;
                case 101:
                    val = 131;
                    break;
                case 102:
                    val = 96;
                    break;
                case 103:
                    val = 101;
                    break;
                case 104:
                    val = 29;
                    break;
                case 105:
                    val = 7;
                    break;
                case 106:
                    val = 15;
                    break;
                case 107:
                    val = 112;
                    break;
                case 108:
                    val = 79;
                    break;
                case 109:
                    val = 1;
                    break;
                case 110:
                    val = 109;
                    break;
                case 111:
                    val = 127;
                    break;
                case 112:
                    val = 91;
                    break;
                case 113:
                    val = 26;
                    break;
                case 114:
                    val = 61;
                    break;
                case 115:
                    val = 103;
                    break;
                case 116:
                    val = 2;
                    break;
                case 117:
                    val = 77;
                    break;
                case 118:
                    val = 18;
                    break;
                case 119:
                    val = 92;
                    break;
                case 120:
                    val = 84;
                    break;
                case 121:
                    val = 9;
                    break;
                case 122:
                    val = 19;
                    break;
                case 123:
                    val = 130;
                    break;
                case 124:
                    val = 97;
                    break;
                case 125:
                    val = 104;
                    break;
                case 126:
                    val = 46;
                    break;
                case 127:
                    val = 78;
                    break;
                case 128:
                    val = 28;
                    break;
                case 129:
                    val = 114;
                    break;
                case 130:
                    val = 126;
                    break;
                case 131:
                    val = 111;
                    break;
            }
            // Two-digit uppercase hex, the form saveData and getHairStyle parse.
            this._hairstyle = val.ToString( "X" ).PadLeft( 2, '0' );
        }

        /// <summary>
        /// Makeup lives in the first hex digit of the byte at offset 49; only that character
        /// changes, so the wrinkles digit is kept. For "3A", setMakeUp(5) gives "5A".
        /// </summary>
        public void setMakeUp( int makeup ) {
            StringBuilder sb = new StringBuilder( this._makeUpWrinkles );
            sb[ 0 ] = makeup.ToString( "X" )[ 0 ];
            this._makeUpWrinkles = sb.ToString();
        }

        /// <summary>
        /// The first digit read alone as hex; "5A" gives makeup 5.
        /// </summary>
        public int getMakeUp() {
            return Convert.ToInt32( this._makeUpWrinkles[ 0 ].ToString(), 16 );
        }

        /// <summary>
        /// Wrinkles live in the second hex digit; setWrinkles(12) on "5A" gives "5C".
        /// </summary>
        public void setWrinkles( int wrinkles ) {
            StringBuilder sb = new StringBuilder( this._makeUpWrinkles );
            sb[ 1 ] = wrinkles.ToString( "X" )[ 0 ];
            this._makeUpWrinkles = sb.ToString();
        }

        /// <summary>
        /// The second digit read alone as hex; "5A" gives wrinkles 10.
        /// </summary>
        public int getWrinkles() {
            return Convert.ToInt32( this._makeUpWrinkles[ 1 ].ToString(), 16 );
        }

        /// <summary>
        /// Character 0 of the binary form is the flip flag, and characters 1–3 are a three-bit
        /// colour, 0–7.
        /// </summary>
        public int getHairColor() {
            string colorBin = Conversion.hexToBinary( this._hairFlipColor.Replace( "-", "" ), 4 );
            string color = colorBin[ 1 ].ToString() + colorBin[ 2 ].ToString() + colorBin[ 3 ].ToString();
            return Convert.ToInt32( color, 2 );
        }

        /// <summary>
        /// Reads only character 0 of the same binary form used for the hair colour.
        /// </summary>
        public bool getHairFlip() {
            string flip = Conversion.hexToBinary( this._hairFlipColor.Replace( "-", "" ), 4 )[ 0 ].ToString();
            return flip == "1" ? true : false;
        }

        public void setHairColor( int color ) {
            string colorBin = Conversion.hexToBinary( this._hairFlipColor.Replace( "-", "" ), 4 );
            // Padding to three characters places a small value like 2 as "010" across positions
            // 1–3.
            string hairColor = Convert.ToString( color, 2 ).PadLeft( 3, '0' );
            StringBuilder sb = new StringBuilder( colorBin );
            sb[ 1 ] = hairColor[ 0 ];
            sb[ 2 ] = hairColor[ 1 ];
            sb[ 3 ] = hairColor[ 2 ];

            // The whole binary string is turned back into two hex digits, so the flip bit and
            // every bit past position 3 keep their values.
            this._hairFlipColor = Convert.ToInt32( sb.ToString(), 2 ).ToString( "X" ).PadLeft( 2, '0' );
        }

        /// <summary>
        /// Changes only character 0 and rebuilds the hex byte the same way, leaving the colour bits
        /// as they were.
        /// </summary>
        public void setHairFlip( bool flip ) {
            string colorBin = Conversion.hexToBinary( this._hairFlipColor.Replace( "-", "" ), 4 );
            StringBuilder sb = new StringBuilder( colorBin );
            sb[ 0 ] = flip ? '1' : '0';

            this._hairFlipColor = Convert.ToInt32( sb.ToString(), 2 ).ToString( "X" ).PadLeft( 2, '0' );
        }

    }
}
