// Stand-in for the program's hidden string table. Its text is not in this repository and is
// not decoded, guessed or written out here. Get returns a token made from the id, "{id}", so
// every id gives a distinct, non-empty string and StripHtml's markers, guard, branches and
// replacement order run for real on a body that holds such tokens.
namespace HordeMailMigrator
{
	internal static class StringTable
	{
		/// <summary>
		/// Returns the token that stands for the string with the given id.
		/// </summary>
		public static string Get(int id)
		{
			return "{" + id + "}";
		}
	}
}
