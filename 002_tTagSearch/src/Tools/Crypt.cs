using System;
using System.IO;
using System.Security.Cryptography;

namespace tTagSearch.Tools
{
	/// <summary>
	/// Description of Crypt.
	/// </summary>
	internal class Crypt : Utils
	{
		/// <summary>
		/// MD5 of at most size bytes of the file from byte start on, as a hex string; a file that
		/// ends sooner gives the MD5 of the bytes it has.
		/// </summary>
		public static string MD5CheckSum( string filePath, int start, int size )
		{
			FileStream fileStream = null;
			try{
				fileStream = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.Read );
				fileStream.Seek( start, SeekOrigin.Begin );
				
				byte[] buffer = new byte[size];
				int Length = 0;
				int read = 0;
				do {
					read = fileStream.Read( buffer, Length, size - Length );
					Length += read;
				} while( 0 != read && Length < size );
				
				using( MD5 md5 = MD5.Create() ) {
					byte[] hash = md5.ComputeHash( buffer, 0, Length );
					return BitConverter.ToString( hash ).Replace("-", "");
				}
			}catch{
				throw;
			}finally {
				if( null != fileStream)
					fileStream.Close();
			}
		}
	}
}
