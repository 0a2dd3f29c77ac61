using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DALTETEC.JSON
{
	/// <summary>
	/// JSON text to and from plain objects: an object is a Dictionary&lt;string, object&gt;, an
	/// array a List&lt;object&gt;, an integer a long, any other number a double.
	/// </summary>
	public static class Json
	{
		// Strings that look like dates stay strings, as the text holds them.
		private static readonly JsonSerializerSettings settings = new JsonSerializerSettings();

		static Json()
		{
			settings.DateParseHandling = DateParseHandling.None;
		}

		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try
			{
				JToken token = JsonConvert.DeserializeObject<JToken>(json, settings);
				return token != null ? ToObject(token) : null;
			}
			catch (JsonReaderException)
			{
				return null;
			}
		}

		public static string Serialize(object obj)
		{
			return JsonConvert.SerializeObject(obj);
		}

		private static object ToObject(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					foreach (JProperty property in ((JObject)token).Properties())
						dictionary[property.Name] = ToObject(property.Value);
					return dictionary;
				case JTokenType.Array:
					List<object> list = new List<object>();
					foreach (JToken item in (JArray)token)
						list.Add(ToObject(item));
					return list;
				case JTokenType.Integer:
					return token.Value<long>();
				case JTokenType.Float:
					return token.Value<double>();
				case JTokenType.Boolean:
					return token.Value<bool>();
				case JTokenType.String:
					return token.Value<string>();
				default:
					return null;
			}
		}
	}
}
