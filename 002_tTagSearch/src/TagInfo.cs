/*
 * Holds song metadata used by the tag and lyrics search classes: file path, title, artist, album,
 * genre, track, year, lyrics and artwork. The string getters return empty text for unset values.
 * The setters ignore null or blank input and trim the rest, so a later empty result cannot erase
 * an earlier value. Only reset clears the values. getArtworkImage downloads an image for
 * subclasses.
 */
using System;
using System.Collections.Generic;

using tTagSearch.Tools;

namespace tTagSearch
{
	/// <summary>
	/// Description of TagInfo.
	/// </summary>
	public class TagInfo
	{		
		private string _FilePath;
		
		private string _Title;
		private string _Artist;
		private string _Album;
		private string _Genre;
		private uint   _TrackNumber; 
		private uint   _Year;                        
		private List<String> _LyricsList;
		private byte[] _Artwork;
              
		public TagInfo()
		{
			_FilePath = null;
			_Title	  = null;
			_Artist	  = null;
			_Album 	  = null;
			_Genre 	  = null;
			_TrackNumber = 0;
			_Year = 0;
			_LyricsList = new List<string>();
			_Artwork = null;
		}
		
		public string FilePath
		{
			get
			{
				if( null == _FilePath ) {
					return string.Empty;
				}
				return _FilePath;
			}
			set
			{
				// A blank value is ignored, so once set the path can be replaced but not cleared.
				// reset leaves it untouched.
				if( !string.IsNullOrWhiteSpace( value ) ) {
					_FilePath = value.Trim();
				}				
			}
		}
		
		public string FileName
		{
			get
			{
				if( string.IsNullOrWhiteSpace( _FilePath ) ) {
					return string.Empty;
				}
				if( _FilePath.LastIndexOf("\\") < 0 ) {
					return _FilePath;
				}
				// Returns the text after the last backslash, e.g. "C:\Music\a.mp3" gives "a.mp3".
				// Without a backslash, it returns the whole path.
				return _FilePath.Substring( _FilePath.LastIndexOf("\\") + 1 );
			}
		}
		
		public string Title
		{
			get
			{
				if( null == _Title ) {
					return string.Empty;
				}
				return _Title;
			}
			set
			{
				if( !string.IsNullOrWhiteSpace( value ) ) {
					_Title = value.Trim();
				}				
			}
		}
		
		public string Artist
		{
			get
			{
				if( null == _Artist ) {
					return string.Empty;
				}
				return _Artist;
			}
			set
			{
				if( !string.IsNullOrWhiteSpace( value ) ) {
					_Artist = value.Trim();
				}				
			}
		}
		
		public string Album
		{
			get
			{
				if( null == _Album ) {
					return string.Empty;
				}
				return _Album;
			}
			set
			{
				if( !string.IsNullOrWhiteSpace( value ) ) {
					_Album = value.Trim();
				}				
			}
		}
		
		public string Genre
		{
			get
			{
				if( null == _Genre ) {
					return string.Empty;
				}
				return _Genre;
			}
			set
			{
				if( !string.IsNullOrWhiteSpace( value ) ) {
					_Genre = value.Trim();
				}				
			}
		}
		
		public uint TrackNumber
		{
			get
			{				
				return _TrackNumber;
			}
			set
			{
				_TrackNumber = value;
			}
		}
		
		public uint Year
		{
			get
			{
				return _Year;
			}
			set
			{
				// Values of 1899 and below are dropped, so 0 or a two-digit year leaves the
				// previous value in place.
				if( 1899 < value ) {
					_Year = value;
				}
			}
		}
		
		public List<string> LyricsList
		{
			get
			{
				return _LyricsList;
			}
			set
			{
				_LyricsList = value;
			}
		}	
		
		public byte[] Artwork
		{
			get
			{
				return _Artwork;
			}
			set
			{
				// A null value never replaces existing artwork, so a failed download keeps the old
				// image.
				if( null != value) {
					_Artwork = value;
				}							
			}
		}	
		
		public byte[] getArtworkImage( string ArtworkUrl )
		{
			try{
				if( !string.IsNullOrWhiteSpace( ArtworkUrl) ) {
					Http http = Http.Create( ArtworkUrl );
					// Null parameters leave the URL as given, since concatenating null adds
					// nothing. Any failure returns null.
					byte[] image = http.GETBinary( null );
					if( null != image){
						return image; 
					}								
				}
				return null;
			}catch{
				return null;
			}
		}	
		
		public void reset()
		{
			_Title	  = null;
			_Artist	  = null;
			_Album 	  = null;
			_Genre 	  = null;
			_TrackNumber = 0;
			_Year = 0;
			// Clears the list in place, so a reference to the same list held elsewhere sees it
			// emptied.
			_LyricsList.Clear();
			_Artwork = null;
		}
	}
}
