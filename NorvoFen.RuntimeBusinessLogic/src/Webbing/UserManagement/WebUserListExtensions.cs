namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static class WebUserListExtensions
	{
		/// <summary>
		/// The number of different categories of the users (<see cref="WebUser.CategoryName"/>,
		/// letter case ignored); users without a category count as one more category.
		/// </summary>
		public static int GetCategoryCount(this IEnumerable<WebUser> users)
		{
			return users == null
				? 0
				: users.Where(u => u != null)
					.Select(u => (u.CategoryName ?? string.Empty).Trim())
					.Distinct(StringComparer.OrdinalIgnoreCase)
					.Count();
		}
	}
}
