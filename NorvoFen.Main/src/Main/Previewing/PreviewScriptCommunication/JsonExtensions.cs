/*
 * Typed getters for named properties of a JSON object; a missing name yields 0, an empty array or
 * null instead of throwing.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using EltaTor.Common;

namespace NorvoFen.Main.Main.Previewing.PreviewScriptCommunication
{
	internal static class JsonExtensions
	{
		public static int GetInt32( this JObject o, string name )
		{
			JToken token;
			if( !o.TryGetValue( name, out token ) ) return 0;
			// The token is read as a string and converted by ConvertHelper.
			return ConvertHelper.ToInt32( token.Value<string>() );
		}

		public static int[] GetInt32Array( this JObject o, string name )
		{
			JToken token;
			if( !o.TryGetValue( name, out token ) ) return new int[ 0 ];
			// Each child token is converted to an int.
			return token.Values<int>().ToArray();
		}

		public static string GetString( this JObject o, string name )
		{
			JToken token;
			if( !o.TryGetValue( name, out token ) ) return null;
			return ConvertHelper.ToString( token.Value<string>() );
		}
	}
}
