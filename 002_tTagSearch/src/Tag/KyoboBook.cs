/*
 * Searches a remote site by artist and album, extracts the inline JSON result list, and downloads
 * the cover of the first music item into Artwork. getArtwork builds the request and
 * parserArtworkHTML does the extraction. It uses the same script marker, item filter and URL
 * rewriting as Coverholic.
 */
using System;
using System.IO;
using System.Net.Json;

using tTagSearch.Tools;

namespace tTagSearch.Tag
{
	/// <summary>
	/// Description of KyoboBook.
	/// </summary>
	internal class KyoboBook : TagInfo
	{	
		public  static KyoboBook Create( string artist, string album )
		{
			return new KyoboBook( artist, album );
		}
		
		protected KyoboBook( string artist, string album )
		{
			Artist = artist;
			Album  = album;
		}
		
		public bool getArtwork()
		{		
			try{
				string parameters = string.Empty;
				
				parameters  += "/";
				// Artist and album are joined by a space into the search path, escaped.
				parameters  += Uri.EscapeDataString( Artist + " " + Album );
				parameters  += "?orderClick=mA2";
				
				Http http   = Http.Create("http://m.kyobobook.com");
				http.LocalPath = "/search/main";
				// Every request from this method carries this fixed user-agent string.
				http.UserAgent = "iPad";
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
				// Returns false when the marker is missing or sits at index 0.
				if( 0 >= htmlpage.IndexOf("var searchBookListJSON =")) {
					return false;
				}
				
				htmlpage = htmlpage.Substring( htmlpage.IndexOf("var searchBookListJSON =") + "var searchBookListJSON =".Length );
				htmlpage = htmlpage.Substring( 0, htmlpage.IndexOf("\n") );
				
				JsonTextParser parser = new JsonTextParser();
				JsonObjectCollection objCol = (JsonObjectCollection)parser.Parse( htmlpage );
				JsonObject obj = objCol["items"];
				if( null != obj ) {
					JsonArrayCollection arrCol = (JsonArrayCollection)obj;
					if( 0 < arrCol.Count ) {
						// Returns true at the first "MUC" item whose rewritten image downloads. If
						// any item lacks productType or imageUrl, it throws and the catch returns
						// false for the whole page.
						foreach( JsonObjectCollection itemcol in arrCol ) {
							JsonObject value = itemcol["productType"];
							string type = (string)value.GetValue();
							if( type.Equals("MUC")) {
								//as is : http://image.kyobobook.com/mimages/newimages/music/midi_020/9002750730758.gif
								//to be : http://image.kyobobook.co.kr/newimages/music/large/020/9002750730758.jpg
								string imageUrl = (string)itemcol["imageUrl"].GetValue();
								if( !string.IsNullOrWhiteSpace(imageUrl) ) {									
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
