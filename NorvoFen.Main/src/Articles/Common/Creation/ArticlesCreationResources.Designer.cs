using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class ArticlesCreationResources
	{
		#region fields

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		#endregion

		#region constructor

		internal ArticlesCreationResources()
		{
		}

		#endregion

		#region properties

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("NorvoFen.Main.PageContent.Articles.Common.Creation.ArticlesCreationResources",
						typeof(ArticlesCreationResources).Assembly);
					resourceMan = temp;
				}

				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get => resourceCulture;
			set => resourceCulture = value;
		}

		internal static Bitmap information_small_white
		{
			get
			{
				object obj = ResourceManager.GetObject("information_small_white", resourceCulture);

				return ((Bitmap) (obj));
			}
		}

		internal static byte[] c_info
		{
			get
			{
				object obj = ResourceManager.GetObject("c_info", resourceCulture);

				return ((byte[]) (obj));
			}
		}

		internal static string OKBusiness
		{
			get => ResourceManager.GetString("OKBusiness", resourceCulture);
		}

		#endregion
	}
}
