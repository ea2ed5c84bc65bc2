/*
 * A panel used as a one-line notification strip: its height is pinned to
 * DimensionInfos.FinalHeight through the size limits, and its Text is always empty. The visible
 * wording lives in a child label marked with TextTagValue, which Caption finds again to change it.
 * Layout, content and closing are all done from outside through LocationInformation and
 * ContentInformation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
	public class GeneralNotifyBar : Custom9X9ImagePanel
	{
		/// <summary>
		/// Same literal that the text label gets as its Tag when the bar is filled; Caption finds
		/// the label by comparing against it.
		/// </summary>
		internal const string TextTagValue = "TextTag4323408230948";

		public GeneralNotifyBar()
		{
			IntelligentMargins = new Padding(4, 4, 4, 4);
			BackColor = Color.Transparent;
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get { return string.Empty; }
			set { base.Text = string.Empty; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Caption
		{
			get { return ContentInformation?.Text ?? string.Empty; }
			// Setting changes only the displayed label and leaves ContentInformation.Text
			// unchanged; it does nothing while ContentInformation is null or no tagged label
			// exists.
			set
			{
				if (ContentInformation != null) {
					var label = Controls.OfType<MyLabelControl>().FirstOrDefault(l => l.Tag?.ToString() == TextTagValue);
					if(label != null) {
						label.Text = (value ?? string.Empty).Trim();
					}
				}
			}
		}

		public string UniqueID { get; set; }

		/// <summary>
		/// Minimum and maximum share the same height, so the bar can change width but never height.
		/// </summary>
		public override Size MinimumSize {
			get { return new Size(0, DimensionInfos.FinalHeight); }
			set { base.MinimumSize = value; }
		}
		public override Size MaximumSize {
			get { return new Size(16384, DimensionInfos.FinalHeight); }
			set { base.MaximumSize = value; }
		}

		internal NotifyBarLocationInformation LocationInformation { get; set; }

		internal NotifyBarContentInformation ContentInformation { get; set; }
	}
}
