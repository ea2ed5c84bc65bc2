namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A container, paragraph, column or article that can be a symlink (it shows the content of
	/// another element, its target) or the target of symlinks.
	/// </summary>
	public interface ISymlinkableEntity
	{
		int ID { get; }

		WebProject WebProject { get; }

		SymlinkElementType SymlinkElementType { get; }

		/// <summary>Whether the element shows another element.</summary>
		bool IsSymlink { get; }

		/// <summary>Whether other elements show this one.</summary>
		bool IsTarget { get; }

		/// <summary>Whether the element stands inside a symlink (a copy its symlink parent keeps up to date).</summary>
		bool IsImplicitSymlink();

		/// <summary>Whether the element is a symlink of its own, not inside another symlink.</summary>
		bool IsStandaloneSymlink();
	}
}
