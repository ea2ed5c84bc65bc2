namespace NorvoFen.CommonInterfaces
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Named string values (e.g. the raw parameters of a command).
	/// </summary>
	[Serializable]
	public class StringStringDictionary : Dictionary<string, string>
	{
	}
}
