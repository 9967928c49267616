/*
 * Fetches lyrics for a title and artist from a remote page and stores the text in LyricsList.
 * searchLyricsByTitle builds the escaped query and requests the page. parserlyricsHTML loads the
 * page into an MSHTML document and reads one fixed cell.
 */
using System;

using mshtml;

namespace tTagSearch.Tag
{
	/// <summary>
	/// Description of Gasazip.cs.
	/// </summary>
	internal class Gasazip : TagInfo
	{	
		public  static Gasazip Create( string title, string artist )
		{
			return new Gasazip( title, artist );
		}
		
		protected Gasazip( string title, string artist )
		{
			Artist = artist;
			Title  = title;
		}
		
		/// <summary>
		/// Queries lyrics by artist and title; values are URL-escaped.
		/// </summary>
		public bool searchLyricsByTitle()
		{
			try{
				string parameters = "?";
				parameters += "singer2=" + Uri.EscapeDataString( Artist );
				parameters += "&title2=" + Uri.EscapeDataString( Title );
				
				Tools.Http http = Tools.Http.Create("http://gasazip.com");
				http.LocalPath  = "/view.html";
				http.ContentType= "EUC-KR";
				// A null or blank reply makes the parser return false without touching LyricsList.
				return parserlyricsHTML( http.GET( parameters ));		
			}catch{
				throw;
			}			
		}
		
		private bool parserlyricsHTML( string htmlpage )
		{
			if( string.IsNullOrWhiteSpace(htmlpage) ) {
				return false;
			}
			try{
				HTMLDocument htmlDoc = new HTMLDocument();				
				htmlDoc.designMode = "on";
				object[] varParam = new object[1];
				varParam[0] = htmlpage;
				IHTMLDocument2 doc2 = (IHTMLDocument2)htmlDoc;
				// write takes an object array, so the page text is passed as its only element.
				doc2.write(varParam);
				
				//table 				
				IHTMLElementCollection elementCol = htmlDoc.getElementsByTagName("table");				
				IHTMLTable tableTag2 = elementCol.item(0) as IHTMLTable; 				
				//tr
				IHTMLElementCollection trs = tableTag2.rows;
				// The lyrics are read from the first cell of the third row of the first table. Any
				// missing piece throws, and the catch turns that into false.
				IHTMLTableRow trTag2 = trs.item( 2 ) as IHTMLTableRow; 
				
				//td
				IHTMLElement childElement = (IHTMLElement)trTag2.cells.item(0) as IHTMLElement;
				
				//가사				
				string _lyrics = childElement.innerText;
				// Keeps the text before the last "\r\n\r\nTweet". Without that marker, LastIndexOf
				// gives -1 and Substring throws, so nothing is added.
				_lyrics = _lyrics.Substring( 0, _lyrics.LastIndexOf("\r\n\r\nTweet") );
				LyricsList.Add( _lyrics );
				return true;
			}catch{
				return false;
			}
		}
	}
}
