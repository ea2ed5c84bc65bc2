// How a content file is read (no file of the product shows the format; this is the plainest
// reading its caller, the shop filling, implies): everything stands in one "articleGroup" root
// node. A document without a root gets an empty one; a document with another root gets an
// "articleGroup" root that holds that root's child nodes, so that readers can always start at
// "articleGroup" ("articleGroup/imageAssets/image" ...).
namespace NorvoFen.ConverterToolbox.BL
{
	using System.Xml;

	/// <summary>Makes sure a content document has its "articleGroup" root node.</summary>
	public static class ArticleGroupContainerEnsurer
	{
		public const string ContainerNodeName = @"articleGroup";

		public static void EnsureContainer(XmlDocument document)
		{
			var root = document.DocumentElement;
			if (root != null && root.Name == ContainerNodeName)
			{
				return;
			}

			var container = document.CreateElement(ContainerNodeName);
			if (root != null)
			{
				while (root.HasChildNodes)
				{
					container.AppendChild(root.FirstChild);
				}

				document.ReplaceChild(container, root);
			}
			else
			{
				document.AppendChild(container);
			}
		}
	}
}
