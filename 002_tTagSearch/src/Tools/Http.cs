/*
 * Wraps HttpWebRequest for simple text and binary requests. A caller creates an instance with a
 * base URL, optionally sets path, content type, user agent, code page and referer, then calls GET,
 * POST or GETBinary. Each call builds a new request from that state. Common network failures come
 * back as null: an HTTP error status, a timeout or a failed name lookup. Other exceptions
 * propagate to the caller.
 */
using System;
using System.Net;
using System.Text;
using System.IO;

namespace tTagSearch.Tools
{
	/// <summary>
	/// Description of Http.
	/// </summary>
	public class Http
	{
		private string _BaseUrl;		// base-url
		private string _LocalPath;
		private string _ContentType;	// text/xml;charset=utf-8
		private string _UserAgent;   	// use in server filtering		
		/// <summary>
		/// Name of the encoding used to decode text replies; null means the StreamReader default.
		/// </summary>
		private string _CodePage;
		private string _Referer;
		
		public static Http Create( string url )
		{
			return new Http( url );
		}
		
		protected Http( string url )
		{
			_BaseUrl 	= url;
			_LocalPath 	= null;
			_ContentType= null;
			_UserAgent  = null;
			_CodePage 	= null;
			_Referer 	= null;
		}
		
		public string LocalPath
		{
			get	
			{ 
				return _LocalPath; 
			}
			set 
			{
				// Each setter ignores null or blank values, so a property cannot be cleared once
				// set.
				if( !string.IsNullOrWhiteSpace(value)) {
					_LocalPath  = value; 
				}
			}
		}
		
		public string ContentType
		{
			get	
			{ 
				return _ContentType; 
			}
			set 
			{
				if( !string.IsNullOrWhiteSpace(value)) {
					_ContentType = value;
				}
			}
		}
		
		public string UserAgent
		{
			get	
			{ 
				return _UserAgent; 
			}
			set 
			{
				if( !string.IsNullOrWhiteSpace(value)) {
					_UserAgent  = value; 
				}
			}
		}
		
		public string CodePage
		{
			get	
			{ 
				return _CodePage; 
			}
			set 
			{
				if( !string.IsNullOrWhiteSpace(value)) {
					_CodePage = value;
				}
			}
		}
		
		public string Referer
		{
			get	
			{ 
				return _Referer; 
			}
			set 
			{
				if( !string.IsNullOrWhiteSpace(value)) {
					_Referer = value;
				}
			}
		}
		
		public string POST( string parameters )
		{
			// Blank parameters return null before any request is made.
			if( string.IsNullOrWhiteSpace(parameters) ) {
				return null;
			}
			
			HttpWebResponse response  = null;
			Stream requestStream = null;	
			Stream responseStream = null;
			StreamReader sr = null;
			
			// POST sends the parameters in the body, so they are not appended to the URL.
			string url = _BaseUrl + _LocalPath;
			try {
				//request				
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create( url );
				webRequest.Method = "POST";
				webRequest.Timeout = 30000;
				
				//setting --
				if( null!= this._ContentType) {
					webRequest.ContentType = this._ContentType;
				}
				if( null!= this._UserAgent) {
					webRequest.UserAgent = this._UserAgent;
				}
				if( null!= this._Referer) {
					webRequest.Referer = this._Referer;
				}
				
				//parameters encoding
				byte[] bufPost = Encoding.UTF8.GetBytes( parameters );				
				// The length counts UTF-8 bytes, not characters; e.g. "a=é" is 3 characters but 4
				// bytes.
				webRequest.ContentLength = bufPost.Length;				
				requestStream = webRequest.GetRequestStream();				
				requestStream.Write(bufPost, 0, bufPost.Length);
				
				//response
				response = (HttpWebResponse)webRequest.GetResponse();
				
				//response Ok
				if( response.StatusCode == HttpStatusCode.OK ) {					
					// http status code 200
					responseStream = response.GetResponseStream();
					if( null!= this._CodePage) {
						sr = new StreamReader( responseStream, Encoding.GetEncoding( _CodePage ) );
					} else {
						sr = new StreamReader( responseStream );
					}
					// Returns the trimmed body, decoded with CodePage when it is set.
					return sr.ReadToEnd().Trim();
				}
				else
				{	// 400, 500 error
					return null;
				}
			} catch (WebException we) {
				// A protocol error that carries an error response, a timeout, or a name-resolution
				// failure yields null. Every other WebException is rethrown, including a protocol
				// error without a response.
				if( we.Status == WebExceptionStatus.ProtocolError) {
					HttpWebResponse errResponse = we.Response as HttpWebResponse;
					if( null != errResponse && errResponse.StatusCode != HttpStatusCode.OK ) {
						return null;
					}
				}else if( we.Status == WebExceptionStatus.Timeout ) {
					return null;
				} else if( we.Status == WebExceptionStatus.NameResolutionFailure ) {
					return null;
				}
				throw;
			} catch (Exception e) {
				throw;
			} finally {
				// The finally block closes the streams and the response whether the call returned
				// or threw.
				if( null != requestStream )
					requestStream.Close();
				
				if( null != responseStream )
					responseStream.Close();
				
				if( null != sr )
					sr.Close();
				
				if( null != response )
					response.Close();
			}
		}
		
		public string GET( string parameters )
		{			
			WebResponse response  = null;
			Stream responseStream = null;
			StreamReader sr = null;
			
			// Parameters are appended as is, so they must begin with "?" or "/" and carry
			// already-escaped values. Null parts add nothing.
			string url = _BaseUrl + _LocalPath + parameters;
			try {
				//request				
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create( url );
				// A 30-second timeout, the same as POST.
				webRequest.Timeout = 30000;
				
				//setting --
				if( null!= this._ContentType) {
					webRequest.ContentType = this._ContentType;
				}
				if( null!= this._UserAgent) {
					webRequest.UserAgent = this._UserAgent;
				}
				if( null!= this._Referer) {
					webRequest.Referer = this._Referer;
				}
				
				response = webRequest.GetResponse();
				responseStream = response.GetResponseStream();
				if( null!= this._CodePage) {
					sr = new StreamReader( responseStream, Encoding.GetEncoding( _CodePage ) );
				} else {
					sr = new StreamReader( responseStream );
				}
				return sr.ReadToEnd().Trim();
			} catch (WebException we) {				
				if( we.Status == WebExceptionStatus.ProtocolError) {
					HttpWebResponse errResponse = we.Response as HttpWebResponse;
					if( null != errResponse && errResponse.StatusCode != HttpStatusCode.OK ) {
						return null;
					}
				} else if( we.Status == WebExceptionStatus.Timeout ) {
					return null;
				} else if( we.Status == WebExceptionStatus.NameResolutionFailure ) {
					return null;
				}
				throw;
			} catch (Exception e) {
				throw;
			} finally {				
				if( null != sr )
					sr.Close();
				
				if( null != responseStream )
					responseStream.Close();			
				
				if( null != response )
					response.Close();
			}
		}		
		
		public byte[] GETBinary( string parameters )
		{			
			HttpWebResponse response  = null;
			Stream responseStream = null;
			MemoryStream mStream = null;
			
			// GETBinary sets no timeout, so the request default applies.
			string url = _BaseUrl + _LocalPath + parameters;
			try {
				//request				
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create( url );
				
				//setting --
				if( null!= this._ContentType) {
					webRequest.ContentType = this._ContentType;
				}
				if( null!= this._UserAgent) {
					webRequest.UserAgent = this._UserAgent;
				}
				if( null!= this._Referer) {
					webRequest.Referer = this._Referer;
				}
				
				response = (HttpWebResponse)webRequest.GetResponse();
				//response Ok
				if( response.StatusCode == HttpStatusCode.OK ) {					
					// http status code 200
					responseStream = response.GetResponseStream();
					mStream = new MemoryStream();
				    int Length = 0;
					// Copies the body in reads of up to 4096 bytes until Read returns 0. For
					// example, a 10000-byte image may arrive as 4096, 4096 and 1808 bytes, and
					// then 0 ends the loop.
					do {
						byte[] buffer = new byte[4096];	// buffer for read response
						Length = responseStream.Read(buffer, 0, buffer.Length);
						mStream.Write(buffer, 0, Length);								
					} while( Length != 0 );
					// ToArray runs before the finally block closes the memory stream.
					return mStream.ToArray();
				}
				else
				{	// 400, 500 error
					return null;
				}
			} catch (WebException we) {			
				if( we.Status == WebExceptionStatus.ProtocolError) {
					HttpWebResponse errResponse = we.Response as HttpWebResponse;
					if( null != errResponse && errResponse.StatusCode != HttpStatusCode.OK ) {
						return null;
					}
				} else if( we.Status == WebExceptionStatus.Timeout ) {
					return null;
				} else if( we.Status == WebExceptionStatus.NameResolutionFailure ) {
					return null;
				}
				throw;
			} catch (Exception e) {
				throw;
			} finally {				
				if( null != mStream )
					mStream.Close();
				
				if( null != responseStream )
					responseStream.Close();			
				
				if( null != response )
					response.Close();
			}
		}
	}
}
