/*
 * Turns JSON text into plain .NET values by parsing it with System.Text.Json and walking the
 * element tree recursively, so nested objects and arrays come back as nested dictionaries and
 * lists.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace RoboCraft.MiniJSON
{
	/// <summary>
	/// Reads JSON text into dictionaries (objects), lists (arrays), strings, longs, doubles,
	/// bools and nulls; null for text that is not JSON.
	/// </summary>
	internal static class Json
	{
		public static object Deserialize(string json)
		{
			try
			{
				using (JsonDocument document = JsonDocument.Parse(json))
				{
					// Read copies every value out of the document before it is disposed, so
					// nothing returned still depends on the document.
					return Read(document.RootElement);
				}
			}
			catch (JsonException)
			{
				// Malformed text returns null, the same result as a literal JSON null, so a caller
				// cannot tell the two apart.
				return null;
			}
		}

		private static object Read(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> obj = new Dictionary<string, object>();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						// A repeated key keeps its last value, because the indexer overwrites the
						// earlier one.
						obj[property.Name] = Read(property.Value);
					}
					return obj;
				case JsonValueKind.Array:
					List<object> list = new List<object>();
					foreach (JsonElement item in element.EnumerateArray())
					{
						list.Add(Read(item));
					}
					return list;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					long whole;
					// A whole number that fits a long comes back as long and any other number as
					// double: 3 gives 3L, and 3.5 gives 3.5.
					return element.TryGetInt64(out whole) ? (object)whole : element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
