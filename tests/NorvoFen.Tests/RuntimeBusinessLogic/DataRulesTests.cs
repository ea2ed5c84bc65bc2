/*
 * Tests of database helpers: the rewriting of TOP into LIMIT, and DBHelper's reading and writing
 * of field values.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using Xunit;

	public class DataRulesTests
	{
		/// <summary>
		/// TOP n, or TOP (n), is removed and LIMIT n goes at the end, before a final semicolon and
		/// after any trailing space. For example "...WHERE [ID]=1 " becomes "...WHERE [ID]=1 LIMIT
		/// 50". A TOP inside a quoted literal, including one with a doubled quote, stays as it is.
		/// </summary>
		[Theory]
		[InlineData("SELECT TOP 50 [Name] FROM [Page] WHERE [ID]=1 ", "SELECT [Name] FROM [Page] WHERE [ID]=1 LIMIT 50")]
		[InlineData("select top (3) * from [Page];", "select * from [Page] LIMIT 3;")]
		[InlineData("SELECT DISTINCT TOP 5 [Folder] FROM [Page]", "SELECT DISTINCT [Folder] FROM [Page] LIMIT 5")]
		[InlineData("SELECT [ID] FROM [Page] WHERE [Name] LIKE '%SELECT TOP 9 x%'", "SELECT [ID] FROM [Page] WHERE [Name] LIKE '%SELECT TOP 9 x%'")]
		[InlineData("UPDATE [Page] SET [Name]='it''s TOP 1 ' WHERE [ID]=2", "UPDATE [Page] SET [Name]='it''s TOP 1 ' WHERE [ID]=2")]
		public void TranslatesTopToLimitOutsideLiterals(string sql, string expected)
		{
			Assert.Equal(expected, SqlDialectTranslator.Translate(sql));
		}

		[Fact]
		public void ReadsMissingFieldsAsEmptyValues()
		{
			// Both null and DBNull read as the type's empty value: "", 0 and false.
			foreach (var missing in new object[] { null, DBNull.Value })
			{
				Assert.Equal(string.Empty, DBHelper.ReadFieldString(missing));
				Assert.Equal(0, DBHelper.ReadFieldInteger(missing));
				Assert.False(DBHelper.ReadFieldBoolean(missing));
			}

			// Writing null gives DBNull.Value, the value the database takes for a missing field.
			Assert.Equal(DBNull.Value, DBHelper.WriteField(null));
		}

		[Fact]
		public void ReadsFieldsAsTheDatabaseGivesThem()
		{
			// The database gives numbers as long and text as strings. " 7 " reads as 7 after
			// trimming, and 3L reads as "3".
			Assert.True(DBHelper.ReadFieldBoolean(1L));
			Assert.False(DBHelper.ReadFieldBoolean(0L));
			Assert.True(DBHelper.ReadFieldBoolean("True"));
			Assert.Equal(42, DBHelper.ReadFieldInteger(42L));
			Assert.Equal(7, DBHelper.ReadFieldInteger(" 7 "));
			Assert.Equal("3", DBHelper.ReadFieldString(3L));
		}
	}
}
