/*
 * Looks up cover art for an artist. It fetches a search page with the escaped artist name, cuts a
 * JSON object out of an inline script, and downloads the first matching image into Artwork.
 * getArtwork sends the request and parserArtworkHTML does the extraction. TagInfo supplies the
 * fields and the download helper.
 */
using System;
using System.IO;
using System.Net.Json;


namespace tTagSearch.Tag
{
	/// <summary>
	/// Description of Coverholic.
	/// </summary>
	internal class Coverholic : TagInfo
	{	
		public static Coverholic Create( string Artist, string Album )
		{
			return new Coverholic( Artist, Album );
		}
		
		protected Coverholic( string Artist, string Album)
		{
			this.Artist = Artist;
			this.Album  = Album;
		}
		
		public bool getArtwork()
		{		
			try{
				string parameters = string.Empty;
				parameters  += "?page=1&opt=artist";
				parameters  += "&sch=" + Uri.EscapeDataString( Artist );
				
				Tools.Http http   = Tools.Http.Create("http://coverholic.com");
				http.LocalPath = "/";
				// A null page from Http.GET, such as after a timeout, makes the parser return
				// false.
				return parserArtworkHTML( http.GET( parameters ));			
			}catch{
				throw;
			}			
		}
		
		private bool parserArtworkHTML( string htmlpage )
		{
			if( string.IsNullOrWhiteSpace(htmlpage) ) {
				return false;
			}
			try{
				// Returns false when the marker is absent and also when it sits at index 0.
				if( 0 >= htmlpage.IndexOf("var searchBookListJSON =")) {
					return false;
				}
				
				htmlpage = htmlpage.Substring( htmlpage.IndexOf("var searchBookListJSON =") + "var searchBookListJSON =".Length );
				// Keeps only the rest of the marker's line. With no newline after it, IndexOf
				// gives -1, Substring throws, and the catch returns false.
				htmlpage = htmlpage.Substring( 0, htmlpage.IndexOf("\n") );
				
				JsonTextParser parser = new JsonTextParser();
				JsonObjectCollection objCol = (JsonObjectCollection)parser.Parse( htmlpage );
				JsonObject obj = objCol["items"];
				if( null != obj ) {
					JsonArrayCollection arrCol = (JsonArrayCollection)obj;
					if( 0 < arrCol.Count ) {
						// Items are tried in order. The first item of type "MUC" whose rewritten
						// image URL downloads to non-null bytes ends the search with true.
						foreach( JsonObjectCollection itemcol in arrCol ) {
							JsonObject value = itemcol["productType"];
							string type = (string)value.GetValue();
							if( type.Equals("MUC")) {
								//as is : http://image.kyobobook.com/mimages/newimages/music/midi_020/9002750730758.gif
								//to be : http://image.kyobobook.co.kr/newimages/music/large/020/9002750730758.jpg
								string imageUrl = (string)itemcol["imageUrl"].GetValue();
								if( !string.IsNullOrWhiteSpace(imageUrl) ) {									
									// Rewrites the URL by swapping a fixed prefix and changing the
									// .gif extension to .jpg.
									imageUrl = imageUrl.Replace("http://image.kyobobook.com/mimages/newimages/music/midi_","http://image.kyobobook.co.kr/newimages/music/large/").Replace(".gif", ".jpg");									
									Artwork = getArtworkImage( imageUrl );
									if( null != Artwork)
										return true;
								}
							}							
						}
					}
				}
				return false;
			}catch{
				return false;
			}
		}		
	}
}
