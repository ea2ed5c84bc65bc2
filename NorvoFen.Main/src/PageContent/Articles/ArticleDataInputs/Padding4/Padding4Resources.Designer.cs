using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4;

///<summary>
///  Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
///</summary>
// Von der StronglyTypedResourceBuilder-Klasse
// über ein Tool generiert.
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
[CompilerGenerated]
internal class Padding4Resources
{
	private static ResourceManager resourceMan;
	private static CultureInfo resourceCulture;

	internal Padding4Resources()
	{
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		get
		{
			if (object.ReferenceEquals(resourceMan, null))
			{
				ResourceManager manager = new ResourceManager("NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4.Padding4Resources", typeof(Padding4Resources).Assembly);
				resourceMan = manager;
			}

			return resourceMan;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		get
		{
			return resourceCulture;
		}
		set
		{
			resourceCulture = value;
		}
	}

	internal static Bitmap arrow_collapsed_hover
	{
		get
		{
			object obj = ResourceManager.GetObject("arrow_collapsed_hover", resourceCulture);
			return ((Bitmap)(obj));
		}
	}

	internal static Bitmap arrow_collapsed_normal
	{
		get
		{
			object obj = ResourceManager.GetObject("arrow_collapsed_normal", resourceCulture);
			return ((Bitmap)(obj));
		}
	}

	internal static Bitmap arrow_expanded_hover
	{
		get
		{
			object obj = ResourceManager.GetObject("arrow_expanded_hover", resourceCulture);
			return ((Bitmap)(obj));
		}
	}

	internal static Bitmap arrow_expanded_normal
	{
		get
		{
			object obj = ResourceManager.GetObject("arrow_expanded_normal", resourceCulture);
			return ((Bitmap)(obj));
		}
	}

	internal static Bitmap delete_button_hover
	{
		get
		{
			object obj = ResourceManager.GetObject("delete_button_hover", resourceCulture);
			return ((Bitmap)(obj));
		}
	}

	internal static Bitmap delete_button_normal
	{
		get
		{
			object obj = ResourceManager.GetObject("delete_button_normal", resourceCulture);
			return ((Bitmap)(obj));
		}
	}
}
