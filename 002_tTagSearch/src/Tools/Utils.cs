/*
 * IsNumber is true only for non-blank text made entirely of digit characters, e.g. "2008" but not
 * "20a8" or "".
 */
using System;


namespace tTagSearch.Tools
{
	/// <summary>
	/// Description of Utils.
	/// </summary>
	public class Utils
	{
		public static bool IsNumber( string num )
		{
			if( String.IsNullOrWhiteSpace( num ) ) {
				return false;
			}
			for( int i = 0; i < num.Length; i ++ ) {
				if( !Char.IsDigit( num[i] ) ) {
					return false;
				}
			}
			return true;
		}
	}
}
