/*
 * Shows a recently used project as a gallery tile, filling its caption, tooltip and preview on
 * first read from the project's effective directory and caching them in the base properties.
 * Loading the preview also records the file date for the tooltip, so the date appears only if
 * PreviewImage is read before ToolTipText.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Project.Creation;

internal class MruProjectInfo3 : BaseLayoutInfo
{
	private DateTime _date;

	public ZlpFileOrDirectoryInfo ProjectPath { get; }

	public override string ToolTipText
	{
		get
		{
			// Once the tooltip is cached it is not rebuilt, so a date found by a later preview
			// load is not added.
			if (string.IsNullOrEmpty(base.ToolTipText))
			{
				base.ToolTipText = getToolTipText();
			}
			return base.ToolTipText;
		}
		set
		{
			base.ToolTipText = value;
		}
	}

	public override string Text
	{
		get
		{
			if (string.IsNullOrEmpty(base.Text))
			{
				base.Text = getText();
			}
			return base.Text;
		}
		set
		{
			base.Text = value;
		}
	}

	public override Image PreviewImage
	{
		get
		{
			if (base.PreviewImage == null)
			{
				base.PreviewImage = doLoadImage();
			}
			return base.PreviewImage;
		}
		set
		{
			base.PreviewImage = value;
		}
	}

	public MruProjectInfo3(ZlpFileOrDirectoryInfo projectPath)
	{
		ProjectPath = projectPath;
		base.BadgeKind = BadgeKind.None;
		base.ShowHoverButton = false;
		base.AllowCrop = true;
	}

	private Image doLoadImage()
	{
		// Takes the first file named preview with any extension.
		ZlpFileInfo zlpFileInfo = ProjectPath.EffectiveDirectory.GetFiles("preview.*").FirstOrDefault();
		if (zlpFileInfo != null && zlpFileInfo.Exists)
		{
			_date = zlpFileInfo.LastWriteTime;
			return new ZetaImagingLoaderSaver().LoadImage(zlpFileInfo, useEmbeddedColorManagement: false);
		}
		// MinValue marks that no preview exists, and getToolTipText then leaves the date out.
		_date = DateTime.MinValue;
		return ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SnapshotResourcesHolder.NoPreviewAvailableImage;
	}

	private string getText()
	{
		return ProjectPath.EffectiveDirectory.Name;
	}

	private string getToolTipText()
	{
		string fullName = ProjectPath.EffectiveDirectory.FullName;
		if (_date > DateTime.MinValue)
		{
			// The "d" format adds the short date in the current culture after an em dash.
			return $"{fullName} — {_date:d}";
		}
		return fullName;
	}
}
