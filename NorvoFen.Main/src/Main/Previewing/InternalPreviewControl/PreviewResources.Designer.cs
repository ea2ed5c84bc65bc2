namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class PreviewResources
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal PreviewResources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.PreviewResources", typeof(PreviewResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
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

		internal static string PreviewHtmlErrorMessage
		{
			get
			{
				return ResourceManager.GetString("PreviewHtmlErrorMessage", resourceCulture);
			}
		}

		internal static string PreviewPagePreviewFailed
		{
			get
			{
				return ResourceManager.GetString("PreviewPagePreviewFailed", resourceCulture);
			}
		}

		internal static string PreviewStartPage
		{
			get
			{
				return ResourceManager.GetString("PreviewStartPage", resourceCulture);
			}
		}

		internal static string PreviewStyles
		{
			get
			{
				return ResourceManager.GetString("PreviewStyles", resourceCulture);
			}
		}
	}
}
