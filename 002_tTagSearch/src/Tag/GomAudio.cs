/*
 * Queries a lyrics server for one local audio file. The file is identified by a checksum over part
 * of its audio data, plus its name and tags. The checksum is derived once from the offset Mp3
 * reports and then cached. getLyrics first tries the tag search, which can also fill title,
 * artist, album, genre, track, year and artwork. If that fails, it falls back to a lyrics-only
 * search. Both searches parse XML replies into LyricsList.
 */
using System;
using System.IO;
using System.Xml;

using tTagSearch.Tools;
using tTagSearch.Audio;

namespace tTagSearch.Tag
{
	/// <summary>
	/// Description of GomAudio.
	/// </summary>
	internal class GomAudio : TagInfo
	{
		/// <summary>
		/// Null until CheckSum is first read; after that it holds the lowercase result.
		/// </summary>
		private string _CheckSum;		// 참조키체크섬
		private int _AudioStart;
		private bool _hasID3v1;
		/// <summary>
		/// Passed to Crypt.MD5CheckSum as the length, counted from _AudioStart.
		/// </summary>
		private readonly int _ReadSize = 1024*100;	// 1024bytes * 100 = 100KB
		
		public  static GomAudio Create( string filepath )
		{
			try{
				return new GomAudio( filepath );
			}catch{
				throw;
			}
		}
		
		protected GomAudio( string filepath )
		{
			try{
				if( !string.IsNullOrWhiteSpace( filepath )) {
					FileInfo fileinfo = new FileInfo(filepath);
					// FilePath is set only for an existing file. Otherwise it stays empty,
					// CheckSum returns the fixed placeholder, and both searches return false.
					if( fileinfo.Exists) {
						FilePath = filepath;
					}
				}
				_CheckSum = null;
				_AudioStart = 0;
				_hasID3v1 = false;
			}catch{
				throw;
			}
		}
		
		public string CheckSum
		{
			get
			{ 
				if( string.IsNullOrWhiteSpace( FilePath ) ) {
					return "00000000";
				}
				if( string.IsNullOrWhiteSpace( _CheckSum ) ) {
					// Mp3 is created without zero skipping, so the offset is the tag size alone.
					// For example, a 267-byte tag makes Crypt.MD5CheckSum receive offset 267 and
					// length 102400.
					if( 0 == _AudioStart && !_hasID3v1 ) {
						Mp3 mp3 = Mp3.Create( FilePath, false );
						_hasID3v1 = mp3.hasID3v1;
						_AudioStart = mp3.AudioStart;
						_hasID3v1 = mp3.hasID3v1;
					}
					
					_CheckSum = Crypt.MD5CheckSum( FilePath, _AudioStart, _ReadSize).ToLower();
					return _CheckSum;
				}
				return _CheckSum;
			}
		}		
		// Lyrics files search
		public bool getLyrics()
		{
			try{
				LyricsList.Clear();
				// Clears earlier results first. The fallback runs only when the tag search returns
				// false or adds no lyrics.
				if( searchLyricsWithTagByfile() && 0 < LyricsList.Count )
				{
					return true;
				}
				else
				{
					if( searchLyricsByfile() && 0 < LyricsList.Count )
					{
						return true;
					}					
				}
				return false;
			}catch{
				throw;
			}
		}
		
		public bool getTag()
		{
			try{
				LyricsList.Clear();
				return searchLyricsWithTagByfile();
			}catch{
				throw;
			}
		}
		
		public bool searchLyricsWithTagByfile()
		{			
			if( string.IsNullOrWhiteSpace(FilePath) ) {                  
				return false;
			}
			try{
				string parameters = string.Empty;
				// Values are URL-escaped into the query string.
				parameters 	+=  "?title="     + Uri.EscapeDataString( Title );
				parameters 	+=  "&album="     + Uri.EscapeDataString( Album );
				parameters 	+=  "&artist="    + Uri.EscapeDataString( Artist );
				parameters 	+=  "&file_name=" + Uri.EscapeDataString( FileName );
				parameters 	+=  "&searchkey=";
				// The checksum is appended unescaped. On first use, reading CheckSum here may open
				// the file.
				parameters 	+=  "&file_key="  + CheckSum;
				
				Http http   = Http.Create("http://newlyrics.gomtv.com");
				http.LocalPath = "/xml/xml_searchtag.php";
				http.CodePage  = "EUC-KR"; 
				// GET returns null on HTTP error statuses, timeouts and name-resolution failures,
				// and the parser maps null to false. Other failures propagate.
				return parsingTagWithLyricsXML( http.GET( parameters ));		
			}catch{
				throw;
			}			
		}
		
		public bool searchLyricsByfile()
		{			
			if( string.IsNullOrWhiteSpace(FilePath) ) {                  
				return false;
			}
			try{
				string parameters = string.Empty;
				parameters 	+=  "?cmd=find_get_lyrics";
				parameters 	+=  "&file_key="  + CheckSum;
				parameters 	+=  "&file_name=" + Uri.EscapeDataString( FileName );
				parameters 	+=  "&title="     + Uri.EscapeDataString( Title );
				parameters 	+=  "&artist="    + Uri.EscapeDataString( Artist );
				parameters 	+=  "&album="     + Uri.EscapeDataString( Album );
				parameters 	+=  "&from=gomaudio_local";
				
				Http http = Http.Create("http://newlyrics.gomtv.com");
				http.LocalPath = "/cgi-bin/lyrics.cgi";
				http.CodePage  = "EUC-KR"; 
				return readOnlyLyricsData( http.GET( parameters ));	
			}catch{
				throw;
			}			
		}
		
		private bool parsingTagWithLyricsXML( string xmlData)
		{
			if( null == xmlData) {
				return false;
			}
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml( xmlData );	
				
				// A "cnt" of "0" on the first data element means no match. A missing element or
				// attribute throws and is rethrown.
				if( ! xmlDoc.GetElementsByTagName("data").Item(0).Attributes["cnt"].Value.Equals("0") ) {
					
					XmlNodeList itemList = xmlDoc.GetElementsByTagName("item");
					if( 0 < itemList.Count ) {
						XmlNode childNode = itemList[0];
						// Only the first item is used. The setters ignore blank values, so
						// existing fields survive empty attributes.
						Title  = childNode.Attributes["title"].Value;
						Artist = childNode.Attributes["artist"].Value;
						Album  = childNode.Attributes["album"].Value;
						Genre  = childNode.Attributes["genname"].Value;
						string imgurl = childNode.Attributes["image"].Value;
						Artwork = getArtworkImage( imgurl );
						// Track and year are parsed only when they are all digits. Year
						// additionally ignores values of 1899 and below.
						if( Utils.IsNumber( childNode.Attributes["tracknum"].Value) ) {
							TrackNumber = uint.Parse( childNode.Attributes["tracknum"].Value );	//tracknum="1"
						} 
						if( Utils.IsNumber( childNode.Attributes["saledate"].Value) ) {
							Year = uint.Parse( childNode.Attributes["saledate"].Value ); 		//saledate="2008"
						}
						string lyrics  = childNode["lyrics"].InnerText;
						lyrics = lyrics.Replace("<br>", "\n");
						LyricsList.Add( lyrics );     	
						
						string artwork = childNode.Attributes["image"].Value;
						Artwork = getArtworkImage( artwork );
						return true;
					}
				}
				return false;
			}catch{
				throw;
			}	
		}
		
		private bool readOnlyLyricsData( string xmlData )
		{
			if( null == xmlData) {
				return false;
			}
			
			// When "<?" appears after position 0, only the lyric element is kept and rewrapped
			// with a fresh declaration and closing tag. Otherwise the declaration is prepended to
			// the whole reply.
			if( 0 < xmlData.IndexOf("<?"))
			{
				xmlData =  xmlData.Substring( xmlData.IndexOf("<?"));
				xmlData =  xmlData.Substring( xmlData.IndexOf("<lyric"));
				xmlData =  xmlData.Substring( 0, xmlData.IndexOf("</lyric"));
				xmlData = "<?xml version=\"1.0\" encoding=\"EUC-KR\"?>\n" + xmlData + "</lyric>";
			}
			else
			{
				xmlData = "<?xml version=\"1.0\" encoding=\"EUC-KR\"?>\n" + xmlData;				
			}
			try{					
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml( xmlData );	
				
				XmlNodeList body = xmlDoc.GetElementsByTagName("body");			
				if( 0 < body.Count ) {
					XmlNodeList childlist = body[0].ChildNodes;					
					if( 0 < childlist.Count ) {
						string str = string.Empty;
						// Each sync child's trimmed text becomes one line. All lines go into
						// LyricsList as a single entry, and if there is no sync text the method
						// returns false.
						foreach( XmlNode child in childlist ) {							
							if( child.Name.Equals("sync") ) {							
								str += child.InnerText.Trim() + "\n";
							}
						}
						if( 0 < str.Length ) {
							LyricsList.Add( str );
							return true;
						}
					}
				}
				return false;
			}catch{
				throw;
			}
		}
	}
}
