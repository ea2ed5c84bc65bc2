namespace NorvoFen.RuntimeBusinessLogic.Rendering.Macros
{
	/// <summary>
	/// The object ID strings in content ("oid://image/{ObjectID}") as the callers replace them by
	/// regular expression.
	/// </summary>
	public static class RenderingObjectIDMacrosNew
	{
		/// <summary>The characters an object ID in content is made of (as the callers' patterns match them).</summary>
		private const string ObjectIDCharacters = @"[\w/$ÖÄÜöäüß\.\{\}\-]";

		/// <summary>
		/// What follows the escaped object ID in a pattern that replaces the ID: an ID generated from
		/// a file name ("$file.jpg$") ends with its closing "$"; any other ID must not run on into a
		/// longer one ("oid://image/12" must leave "oid://image/123" alone).
		/// </summary>
		public static string CheckAddGeneratedOidRX(string objectID)
		{
			if (!string.IsNullOrEmpty(objectID) && objectID.Length > 1 && objectID.StartsWith(@"$") && objectID.EndsWith(@"$"))
			{
				return string.Empty;
			}

			return @"(?!" + ObjectIDCharacters + @")";
		}
	}
}
