// Stand-in for the build's string lookup. Each id stands for a string that the build hides; this
// returns the id's digits (invariant culture) and decodes nothing.
using System.Globalization;

namespace App.Navigation
{
	internal static class StringLookup
	{
		public static string GetString(string key, int id)
		{
			return id.ToString(CultureInfo.InvariantCulture);
		}

		public static string Get(string key, int id) => GetString(key, id);
	}
}
