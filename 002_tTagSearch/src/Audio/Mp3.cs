/*
 * Finds where audio data begins in an MP3 file by reading a leading ID3v2 tag header, and can also
 * count zero padding after the tag. Create only stores the path. The file is opened on the first
 * read of AudioStart, and the offset is cached in the instance.
 */
using System;
using System.IO;
using System.Text;

namespace tTagSearch.Audio
{
	/// <summary>
	/// Description of Mp3.
	/// </summary>
	public class Mp3
	{		
		private static readonly byte[] _id3 = { 73, 68, 51 };   // ID3 Heaer Tag		
		private string 	_FilePath;
		private bool   	_hasID3v1;
		private int 	_AudioStart;
		private bool 	_isSkipStartZero;
		
		public  static Mp3 Create( string filepath, bool isSkipStartZero )
		{
			return new Mp3( filepath, isSkipStartZero );	
		}
		
		protected Mp3( string filepath, bool isSkipStartZero )
		{
			_FilePath = filepath;
			_isSkipStartZero = isSkipStartZero;
			_AudioStart = 0;
			_hasID3v1 = false;
		}
		
		public int AudioStart
		{
			get
			{
				// The offset is recomputed only while it is 0 and the flag is unset. A tagged file
				// always yields at least 10, and an untagged one sets the flag, so the file is
				// read at most once per instance.
				if( 0 == _AudioStart && !_hasID3v1) {
					getHeaderSize( _isSkipStartZero );
				}
				return _AudioStart;
			}
		}
		
		public bool hasID3v1
		{
			get
			{
				return _hasID3v1;
			}
		}
		
		private void getHeaderSize( bool isSkipStartZero )
		{
			FileStream fileStream = null;
			BinaryReader fileReader = null;
			try{
				
				fileStream = new FileStream( _FilePath, FileMode.Open, FileAccess.Read, FileShare.Read, 1024*1024*2);
				// ISO-8859-1 maps each byte to the char of the same value, so the chars read below
				// can be treated as raw bytes.
				fileReader = new BinaryReader(fileStream, Encoding.GetEncoding("ISO-8859-1"));
				string Header  = new string( fileReader.ReadChars(3) );
				if( Header.Equals("ID3")) {					
					// Skips the two version bytes and the flags byte.
					fileReader.ReadBytes(3);
					
					char[] aChr = fileReader.ReadChars(4);
					int[] aInt = new int[4];
					// Each of the four size bytes holds 7 bits, and these lines repack them into
					// 8-bit bytes. For example, size bytes 00 00 02 01 give 2*128+1 = 257, plus
					// the 10-byte header = 267.
					aInt[3] = aChr[3] | ((aChr[2] & 0x1) << 7);
					aInt[2] = aChr[2]>> 1 & 0x3F | (aChr[1] & 0x3) << 6;
					aInt[1] = aChr[1]>> 2 & 0x1F | (aChr[0] & 0x7) << 5;
					aInt[0] = aChr[0]>> 3 & 0x0F;
					
					ulong aulong = 10 + ((ulong)aInt[3] | (ulong)aInt[2] << 8 | (ulong)aInt[1] << 16 | (ulong)aInt[0] << 24);

					_AudioStart = (int)aulong;
					
					if( isSkipStartZero ) {
						//  skip id3 
						fileReader.ReadBytes( _AudioStart - 10 );
						byte b = fileReader.ReadByte();
						// Each zero byte after the tag moves the start one byte further, and the
						// first nonzero byte ends the loop.
						while( 0 == b  ) {
							b = fileReader.ReadByte();
							_AudioStart++;
						}
					}
				}
				else
				{
					// When the first three characters are not the tag marker, the flag is set and
					// the start stays 0.
					_hasID3v1 = true;
					_AudioStart = 0;
				}
			}catch{
				throw;
			}finally {
				if( null != fileReader)
					fileReader.Close();
				if( null !=fileStream)
					fileStream.Close();
			}
		}
	}
}
