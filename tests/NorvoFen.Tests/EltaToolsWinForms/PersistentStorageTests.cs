/*
 * Exercises the pair storages. The XML file storage writes only on Flush and returns typed values
 * in a new instance, and a malformed file raises the storage's own exception. An external
 * retriever overrides stored values, and the generic restore helpers convert values or fall back
 * to defaults.
 */
using System;
using System.IO;
using EltaTor.Tools.Storage;
using Xunit;

namespace NorvoFen.Tests.EltaToolsWinForms
{
	public class PersistentStorageTests
	{
		/// <summary>
		/// Each call yields a path in a new folder under the temp path, so tests never share a
		/// file. The folder itself is not created here.
		/// </summary>
		private static string newFilePath() =>
			Path.Combine(Path.GetTempPath(), "eltator-storage-" + Guid.NewGuid().ToString("N"), "settings.xml");

		[Fact]
		public void XmlFileStorageRestoresFlushedValuesWithTheirTypesInANewInstance()
		{
			var filePath = newFilePath();
			var storage = new PersistentXmlFilePairStorage(filePath);
			PersistanceHelper.SaveValue(storage, "Form.Checked", true);
			PersistanceHelper.SaveValue(storage, "Form.Index", 3);
			PersistanceHelper.SaveValue(storage, "LastUpdateCheckDate", new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc));
			PersistanceHelper.SaveValue(storage, "Path", "C:\\Web\\Projekt");
			PersistanceHelper.SaveValue(storage, "Gone", "x");
			storage.DeleteValue("Gone");

			// Before Flush nothing has reached the disk, so a second instance on the same path
			// finds no value.
			Assert.Null(new PersistentXmlFilePairStorage(filePath).RetrieveValue("Path"));
			storage.Flush();
			var restored = new PersistentXmlFilePairStorage(filePath);

			// Lookup ignores case: "form.checked" finds the value saved as "Form.Checked".
			Assert.Equal(true, PersistanceHelper.RestoreValue(restored, "form.checked", false));
			Assert.Equal(3, PersistanceHelper.RestoreValue(restored, "Form.Index", 0));
			// The DateTime comes back as a DateTime, not as text.
			Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc), restored.RetrieveValue("LastUpdateCheckDate"));
			Assert.Equal("C:\\Web\\Projekt", restored.RetrieveValue("Path") as string);
			// The deleted value is not written, so the default is returned.
			Assert.Equal("default", PersistanceHelper.RestoreValue(restored, "Gone", "default"));
			Assert.Null(restored.RetrieveValue("Never"));
		}

		[Fact]
		public void UnreadableFileThrowsThePersistentStorageException()
		{
			var filePath = newFilePath();
			Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			// Truncated XML that cannot be parsed.
			File.WriteAllText(filePath, "<values><value name=");

			Assert.Throws<PersistentPairStorageException>(() => new PersistentXmlFilePairStorage(filePath));
		}

		[Fact]
		public void ExternalValueWinsOverTheStoredOne()
		{
			var storage = new PersistentInMemoryPairStorage();
			storage.PersistValue("DataLockGuard.LockRetryCount", 5);
			storage.PersistValue("Other", 1);
			// The retriever answers only for one name and returns false otherwise, so "Other"
			// falls back to the stored 1. The external string "9" replaces the stored int 5
			// unconverted.
			storage.ExternalValueRetriever = (string name, out object value) =>
			{
				value = name == "DataLockGuard.LockRetryCount" ? "9" : null;
				return value != null;
			};

			Assert.Equal("9", storage.RetrieveValue("DataLockGuard.LockRetryCount"));
			Assert.Equal(1, storage.RetrieveValue("Other"));
		}

		[Fact]
		public void GenericRestoreConvertsOrFallsBackToTheDefault()
		{
			// The static storage is swapped for this test and put back in finally, so other tests
			// keep the previous one.
			var previous = PersistanceHelper.Storage;
			try
			{
				PersistanceHelper.Storage = new PersistentInMemoryPairStorage();
				PersistanceHelper.SaveValue("QuickImportFile-LastFolderPath", 42);
				PersistanceHelper.SaveValue("Broken", "abc");

				// The stored int 42 is converted to the string "42". "abc" cannot become an int,
				// so the default 7 is returned.
				Assert.Equal("42", PersistanceHelper.RestoreValue<string>("QuickImportFile-LastFolderPath", "none"));
				Assert.Equal(7, PersistanceHelper.RestoreValue<int>("Broken", 7));
				Assert.Equal("none", PersistanceHelper.RestoreValue<string>("Missing", "none"));
			}
			finally
			{
				PersistanceHelper.Storage = previous;
			}
		}
	}
}
