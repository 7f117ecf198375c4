// A replacement of the JSON reader that the game's scripts call; it hands on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace Brasavel
{
	public static class MsJson
	{
		/* A JSON object as Dictionary<string, object>. */
		public static object Deserialize(string json)
		{
			return JsonSerializer.Deserialize<Dictionary<string, object>>(json);
		}
	}
}
