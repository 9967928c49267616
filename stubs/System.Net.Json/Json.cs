// Stand-in for the System.Net.Json library: only the members that KyoboBook and Coverholic call.
// The parsing itself is handed on to Newtonsoft.Json.
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
	/// <summary>
	/// A parsed JSON value; GetValue gives a string, number, bool or null for a plain value.
	/// </summary>
	public class JsonObject
	{
		private readonly object _value;

		internal JsonObject( object value )
		{
			_value = value;
		}

		public object GetValue()
		{
			return _value;
		}

		internal static JsonObject From( JToken token )
		{
			if( token is JObject ) {
				return new JsonObjectCollection( (JObject)token );
			}
			if( token is JArray ) {
				return new JsonArrayCollection( (JArray)token );
			}
			return new JsonObject( ((JValue)token).Value );
		}
	}

	/// <summary>
	/// A JSON object; the name indexer gives null for a missing member.
	/// </summary>
	public class JsonObjectCollection : JsonObject
	{
		private readonly Dictionary<string, JsonObject> _members = new Dictionary<string, JsonObject>();

		internal JsonObjectCollection( JObject obj ) : base( null )
		{
			foreach( JProperty property in obj.Properties() ) {
				_members[property.Name] = From( property.Value );
			}
		}

		public JsonObject this[string name]
		{
			get
			{
				JsonObject value;
				return _members.TryGetValue( name, out value ) ? value : null;
			}
		}
	}

	/// <summary>
	/// A JSON array, enumerated in order.
	/// </summary>
	public class JsonArrayCollection : JsonObject, IEnumerable
	{
		private readonly List<JsonObject> _items = new List<JsonObject>();

		internal JsonArrayCollection( JArray array ) : base( null )
		{
			foreach( JToken token in array ) {
				_items.Add( From( token ) );
			}
		}

		public int Count
		{
			get
			{
				return _items.Count;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}

	public class JsonTextParser
	{
		public JsonObject Parse( string text )
		{
			return JsonObject.From( JToken.Parse( text ) );
		}
	}
}
