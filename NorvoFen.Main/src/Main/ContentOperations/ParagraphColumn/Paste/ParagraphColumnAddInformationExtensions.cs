/*
 * Checks whether the target's page, taken from Container, else Paragraph, else Column, has the
 * same ID as the information's Page.
 */
using JetBrains.Annotations;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste {
	internal static class ParagraphColumnAddInformationExtensions {
		[Pure]
		public static bool IsOnSamePage(this ParagraphColumnAddInformation information) {
			var pageOfParagraphOrContainer = information.Container?.Page ?? information.Paragraph?.Page ?? information.Column?.Page;

			// When both pages are missing, the nullable IDs compare equal and the method returns
			// true.
			if (pageOfParagraphOrContainer?.ID == information.Page?.ID) {
				return true;
			}
			else {
				return false;
			}
		}
	}
}
