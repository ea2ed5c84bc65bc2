/*
 * Provides a one-line headline editor: a borderless text box plus two clickable icons that open
 * popup menus for choosing the heading level (h1, h2, h3) and the alignment (left, center, right).
 * The chosen values live in the Checked flags of the popup's check items, and each icon's Tag and
 * Image mirror the current choice. SetInformation loads text, alignment and level and then clears
 * the modified flag; GetInformation reads them back, and the Align, Level and ControlValue
 * properties are built on it. Moving the mouse over an icon swaps its picture between two image
 * collections that share the same keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EltaTor.WinForms.Common;
using SolsaRel.ExtraControls;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Specialized.Custom;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.Articles.ArticleDataInputs.Headline
{
	/// <summary>
	/// Headline input whose height is locked to a fixed value, whose BackColor ignores writes and
	/// whose edit state is reported through IsModified and ContentChanged.
	/// </summary>
	[Designer(typeof(SolsaRel.Skinning.CustomTextEdit.MySingleLineInputCustomerDesigner))]
	public class SingleHeadlineUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
	{
        /// <summary>
        /// Uses the same default margin value that MyTextEdit exposes as DefMargin.
        /// </summary>
        protected override Padding DefaultMargin => SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit.DefMargin;

        public SingleHeadlineUserControl()
        {
            _enabler = new FocusAndHoverBorderEnabler();

            InitializeComponent();

            _initialSize = 30;

            // Runtime-only wiring. It has to run after InitializeComponent, because the designer
            // code creates these controls and sets whitePanel to White, and the skin background
            // color set here replaces that.
            if (!DesignMode)
            {
                _enabler.Attach(this, false, false);

                _enabler.AttachEvent(nameTextBox);
                alignPictureBox.BackColor = SkinHelper.TextEditBackgroundColor;
                levelPictureBox.BackColor = SkinHelper.TextEditBackgroundColor;
                whitePanel.BackColor = SkinHelper.TextEditBackgroundColor;
            }
        }

        private readonly FocusAndHoverBorderEnabler _enabler;

        #region IItemControl Members

        /// <summary>
        /// The setter discards every value, so the background can only come from the base
        /// appearance and the skin colors applied in the constructor.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
		{
			get { return base.BackColor; }
		    // ReSharper disable once ValueParameterNotUsed
			set {  }
		}


        /// <summary>
        /// Width may grow up to 4096, but the height is pinned to _initialSize, so the control can
        /// only be resized horizontally.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get { return new Size(4096, _initialSize); }
            // ReSharper disable once ValueParameterNotUsed
            set {  }
        }

        /// <summary>
        /// Paired with MaximumSize: width at least 10, height exactly _initialSize (30).
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get { return new Size(10, _initialSize); }
            // ReSharper disable once ValueParameterNotUsed
            set {  }
        }

		/// <summary>
		/// The getter trims and the setter stores the value unchanged, so writing "  Intro " reads
		/// back as "Intro".
		/// </summary>
		public override string Text
		{
			get
			{
				return nameTextBox.Text.Trim();
			}
			set
			{
				nameTextBox.Text = value;
			}
		}

        /// <summary>
        /// Reads the checked alignment through GetInformation and discards the text and level it
        /// also returns.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Align
        {
            get
            {
                string text;
                string align;
                string level;
                GetInformation(out text, out align, out level);
                return align;
            }
        }

        /// <summary>
        /// Reads the checked level through GetInformation, which falls back to "h1" when no level
        /// item is checked.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Level
        {
            get
            {
                string text;
                string align;
                string level;
                GetInformation(out text, out align, out level);
                return level;
            }
        }

        /// <summary>
        /// In design mode the getter returns null and the setter does nothing.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get
            {
                if (DesignMode)
                {
                    // sollte nie aufgerufen werden...
                    return null;
                }
                return nameTextBox.Text.Trim();
            }
            set
            {
                // Sets the backing field directly, so unlike the IsModified setter this path does
                // not raise ContentChanged.
                if (!DesignMode)
                {
                    // es wird ein fertiges SetValue() gemacht...
                    _isModified = true;
                    nameTextBox.Text = value as string;
                    PerformUpdateUI();
                }
            }
        }

	    public event EventHandler ContentChanged;


        private bool _isModified;

        /// <summary>
        /// Setting true raises ContentChanged on every assignment, even if the flag was already
        /// true; setting false changes the flag silently.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsModified
        {
            get { return _isModified; }

            set
            {
                _isModified = value;

                if (value)
                {
                    ContentChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

		#endregion


        public void Select(int start, int length)
        {
            nameTextBox.Select(start, length);
        }

        /// <summary>
        /// Loads all three values. An empty or null align becomes "left" and an empty or null level
        /// becomes "h2". Check states come from comparing each value with the items' tags, so a
        /// known value checks exactly one item, and an unknown value such as "h4" checks none. For
        /// level null: theLevel is "h2", only buttonH2 is checked, and the icon shows
        /// imagesLight["h2"]. The flag is cleared last, so loading does not count as an edit.
        /// </summary>
        public void SetInformation(string text, string align, string level)
	    {
	        nameTextBox.Text = text?.Trim();

	        // align
	        if (string.IsNullOrEmpty(align))
	            align = (string)buttonAlignLeft.Tag;
            buttonAlignLeft.Checked = align == (string) buttonAlignLeft.Tag;
            buttonAlignCenter.Checked = align == (string)buttonAlignCenter.Tag;
            buttonAlignRight.Checked = align == (string)buttonAlignRight.Tag;
            alignPictureBox.Image = imagesLight.Images["align-" + align];
            alignPictureBox.Tag = align;

	        // level
            var theLevel = level;
            if (string.IsNullOrEmpty(theLevel))
                theLevel = (string)buttonH2.Tag;
            buttonH1.Checked = theLevel == (string)buttonH1.Tag;
            buttonH2.Checked = theLevel == (string)buttonH2.Tag;
            buttonH3.Checked = theLevel == (string)buttonH3.Tag;
            levelPictureBox.Image = imagesLight.Images[theLevel];
            levelPictureBox.Tag = theLevel;

	        _isModified = false;
	    }

	    /// <summary>
	    /// The first checked item in each group wins. If nothing is checked, align is "left" and
	    /// level is "h1", which differs from the "h2" default that SetInformation applies to an
	    /// empty level.
	    /// </summary>
	    public void GetInformation(out string text, out string align, out string level)
	    {
	        text = nameTextBox.Text.Trim();

	        // align
		    if (buttonAlignLeft.Checked)
                align = buttonAlignLeft.Tag as string;
		    else if (buttonAlignCenter.Checked)
                align = buttonAlignCenter.Tag as string;
			else if(buttonAlignRight.Checked)
                align = buttonAlignRight.Tag as string;
			else
                align = buttonAlignLeft.Tag as string;

            // heading
            if (buttonH1.Checked)
                level = buttonH1.Tag as string;
            else if (buttonH2.Checked)
                level = buttonH2.Tag as string;
            else if (buttonH3.Checked)
                level = buttonH3.Tag as string;
            else
                level = buttonH1.Tag as string;
	    }

	    #region Private Methoden
        
	    /// <summary>
	    /// The three level handlers keep the group mutually exclusive by hand and store the tag on
	    /// the icon, where the hover handlers read it back as an image key.
	    /// </summary>
	    private void buttonH1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            levelPictureBox.Image = imagesLight.Images[(string)buttonH1.Tag];
            levelPictureBox.Tag = buttonH1.Tag;
			buttonH1.Checked = true;
			buttonH2.Checked = false;
			buttonH3.Checked = false;

            PerformUpdateUI();
		}

		private void buttonH2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            levelPictureBox.Image = imagesLight.Images[(string)buttonH2.Tag];
            levelPictureBox.Tag = buttonH2.Tag;
            buttonH1.Checked = false;
		    buttonH2.Checked = true;
		    buttonH3.Checked = false;

            PerformUpdateUI();
		}

		private void buttonH3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            levelPictureBox.Image = imagesLight.Images[(string)buttonH3.Tag];
            levelPictureBox.Tag = buttonH3.Tag;
            buttonH1.Checked = false;
            buttonH2.Checked = false;
			buttonH3.Checked = true;

            PerformUpdateUI();
		}

		/// <summary>
		/// For levelPictureBox at (168, 6) with height 16, Bottom is 22, so the popup opens at
		/// (168, 27), converted to screen coordinates through this control's PointToScreen.
		/// </summary>
		private void levelPictureBox_Click(object sender, EventArgs e)
		{
            Point offset = new Point(levelPictureBox.Left, levelPictureBox.Bottom + PopupMenuOffsetY);
            headingPopup.ShowPopup(PointToScreen(offset));
		}

        /// <summary>
        /// Vertical gap in pixels between an icon's bottom edge and its popup menu.
        /// </summary>
        private const int PopupMenuOffsetY = 5;

        private void alignPictureBox_Click(object sender, EventArgs e)
        {
            Point offset = new Point(alignPictureBox.Left, alignPictureBox.Bottom + PopupMenuOffsetY);
            alignPopup.ShowPopup(PointToScreen(offset));
        }

        /// <summary>
        /// Alignment images are keyed "align-" plus the tag, so the center item selects
        /// "align-center", while level images use the bare tag.
        /// </summary>
        private void buttonAlignCenter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            alignPictureBox.Image = imagesLight.Images["align-" + (string) buttonAlignCenter.Tag];
		    alignPictureBox.Tag = buttonAlignCenter.Tag;
            buttonAlignCenter.Checked = true;
            buttonAlignLeft.Checked = false;
            buttonAlignRight.Checked = false;

            PerformUpdateUI();
		}

		private void buttonAlignLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            alignPictureBox.Image = imagesLight.Images["align-" + (string)buttonAlignLeft.Tag];
		    alignPictureBox.Tag = buttonAlignLeft.Tag;
            buttonAlignCenter.Checked = false;
            buttonAlignLeft.Checked = true;
            buttonAlignRight.Checked = false;

            PerformUpdateUI();
		}

		private void buttonAlignRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            alignPictureBox.Image = imagesLight.Images["align-" + (string)buttonAlignRight.Tag];
		    alignPictureBox.Tag = buttonAlignRight.Tag;
            buttonAlignCenter.Checked = false;
            buttonAlignLeft.Checked = false;
            buttonAlignRight.Checked = true;

            PerformUpdateUI();
		}

        /// <summary>
        /// The icon's Tag must hold the current key, as set by SetInformation or a click handler,
        /// for the swap to find the matching image.
        /// </summary>
        private void levelPictureBox_MouseEnter(object sender, EventArgs e)
        {
            var buttonTag = (string)levelPictureBox.Tag;
            levelPictureBox.Image = images.Images[buttonTag];
        }

        private void levelPictureBox_MouseLeave(object sender, EventArgs e)
        {
            var buttonTag = (string)levelPictureBox.Tag;
            levelPictureBox.Image = imagesLight.Images[buttonTag];
        }

        /// <summary>
        /// Same swap as the level icon, with the "align-" key prefix.
        /// </summary>
        private void alignPictureBox_MouseEnter(object sender, EventArgs e)
        {
            var buttonTag = (string)alignPictureBox.Tag;
            alignPictureBox.Image = images.Images["align-" + buttonTag];
        }

        private void alignPictureBox_MouseLeave(object sender, EventArgs e)
        {
            var buttonTag = (string)alignPictureBox.Tag;
            alignPictureBox.Image = imagesLight.Images["align-" + buttonTag];
        }
        
        /// <summary>
        /// The components container owns the popups, the bar manager, both image collections, the
        /// tooltip controller and the timer, so disposing it releases all of them.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleHeadlineUserControl));
			this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.headingPopup = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
			this.buttonH1 = new DevExpress.XtraBars.BarCheckItem();
			this.buttonH2 = new DevExpress.XtraBars.BarCheckItem();
			this.buttonH3 = new DevExpress.XtraBars.BarCheckItem();
			this.barManager1 = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonAlignLeft = new DevExpress.XtraBars.BarCheckItem();
			this.buttonAlignCenter = new DevExpress.XtraBars.BarCheckItem();
			this.buttonAlignRight = new DevExpress.XtraBars.BarCheckItem();
			this.levelPictureBox = new SolsaRel.Skinning.CustomPictureBox.MyPictureBox();
			this.alignPictureBox = new SolsaRel.Skinning.CustomPictureBox.MyPictureBox();
			this.images = new DevExpress.Utils.ImageCollection(this.components);
			this.alignPopup = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.imagesLight = new DevExpress.Utils.ImageCollection(this.components);
			this.whitePanel = new System.Windows.Forms.Panel();
			this.focusTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headingPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.levelPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alignPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.images)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alignPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesLight)).BeginInit();
			this.whitePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// nameTextBox
			// 
			this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nameTextBox.CueText = "Überschrift";
			this.nameTextBox.Location = new System.Drawing.Point(0, 0);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.nameTextBox.Properties.Appearance.Options.UseFont = true;
			this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
			this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.nameTextBox.Properties.AutoHeight = false;
			this.nameTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.nameTextBox.Properties.NullValuePrompt = null;
			this.nameTextBox.Size = new System.Drawing.Size(165, 28);
			this.nameTextBox.TabIndex = 0;
			// 
			// headingPopup
			// 
			this.headingPopup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonH1),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonH2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonH3)});
			this.headingPopup.Manager = this.barManager1;
			this.headingPopup.Name = "headingPopup";
			// 
			// buttonH1
			// 
			this.buttonH1.Caption = "Überschrift 1";
			this.buttonH1.Id = 5;
			this.buttonH1.Name = "buttonH1";
			this.buttonH1.Tag = "h1";
			this.buttonH1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonH1_ItemClick);
			// 
			// buttonH2
			// 
			this.buttonH2.Caption = "Überschrift 2";
			this.buttonH2.Id = 7;
			this.buttonH2.Name = "buttonH2";
			this.buttonH2.Tag = "h2";
			this.buttonH2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonH2_ItemClick);
			// 
			// buttonH3
			// 
			this.buttonH3.Caption = "Überschrift 3";
			this.buttonH3.Id = 8;
			this.buttonH3.Name = "buttonH3";
			this.buttonH3.Tag = "h3";
			this.buttonH3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonH3_ItemClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonH1,
            this.buttonH2,
            this.buttonH3,
            this.buttonAlignLeft,
            this.buttonAlignCenter,
            this.buttonAlignRight});
			this.barManager1.MaxItemId = 13;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(1, 1);
			this.barDockControlTop.Size = new System.Drawing.Size(241, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(1, 29);
			this.barDockControlBottom.Size = new System.Drawing.Size(241, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(1, 1);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 28);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(242, 1);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 28);
			// 
			// buttonAlignLeft
			// 
			this.buttonAlignLeft.Caption = "Linksbündig";
			this.buttonAlignLeft.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonAlignLeft.Glyph")));
			this.buttonAlignLeft.Id = 10;
			this.buttonAlignLeft.Name = "buttonAlignLeft";
			this.buttonAlignLeft.Tag = "left";
			this.buttonAlignLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAlignLeft_ItemClick);
			// 
			// buttonAlignCenter
			// 
			this.buttonAlignCenter.Caption = "Zentriert";
			this.buttonAlignCenter.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonAlignCenter.Glyph")));
			this.buttonAlignCenter.Id = 11;
			this.buttonAlignCenter.Name = "buttonAlignCenter";
			this.buttonAlignCenter.Tag = "center";
			this.buttonAlignCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAlignCenter_ItemClick);
			// 
			// buttonAlignRight
			// 
			this.buttonAlignRight.Caption = "Rechtsbündig";
			this.buttonAlignRight.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonAlignRight.Glyph")));
			this.buttonAlignRight.Id = 12;
			this.buttonAlignRight.Name = "buttonAlignRight";
			this.buttonAlignRight.Tag = "right";
			this.buttonAlignRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAlignRight_ItemClick);
			// 
			// levelPictureBox
			// 
			this.levelPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.levelPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.levelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("levelPictureBox.Image")));
			this.levelPictureBox.Location = new System.Drawing.Point(168, 6);
			this.levelPictureBox.Name = "levelPictureBox";
			this.levelPictureBox.Size = new System.Drawing.Size(32, 16);
			this.levelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.levelPictureBox.TabIndex = 9;
			this.levelPictureBox.TabStop = false;
			this.toolTipController.SetTitle(this.levelPictureBox, "Ebene");
			this.levelPictureBox.Click += new System.EventHandler(this.levelPictureBox_Click);
			this.levelPictureBox.MouseEnter += new System.EventHandler(this.levelPictureBox_MouseEnter);
			this.levelPictureBox.MouseLeave += new System.EventHandler(this.levelPictureBox_MouseLeave);
			// 
			// alignPictureBox
			// 
			this.alignPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.alignPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.alignPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("alignPictureBox.Image")));
			this.alignPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.alignPictureBox.Location = new System.Drawing.Point(205, 6);
			this.alignPictureBox.Name = "alignPictureBox";
			this.alignPictureBox.Size = new System.Drawing.Size(32, 16);
			this.alignPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.alignPictureBox.TabIndex = 9;
			this.alignPictureBox.TabStop = false;
			this.toolTipController.SetTitle(this.alignPictureBox, "Ausrichtung");
			this.alignPictureBox.Click += new System.EventHandler(this.alignPictureBox_Click);
			this.alignPictureBox.MouseEnter += new System.EventHandler(this.alignPictureBox_MouseEnter);
			this.alignPictureBox.MouseLeave += new System.EventHandler(this.alignPictureBox_MouseLeave);
			// 
			// images
			// 
			this.images.ImageSize = new System.Drawing.Size(32, 16);
			this.images.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images.ImageStream")));
			this.images.Images.SetKeyName(0, "align-center");
			this.images.Images.SetKeyName(1, "align-left");
			this.images.Images.SetKeyName(2, "align-right");
			this.images.Images.SetKeyName(3, "h1");
			this.images.Images.SetKeyName(4, "h2");
			this.images.Images.SetKeyName(5, "h3");
			// 
			// alignPopup
			// 
			this.alignPopup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAlignLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAlignCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonAlignRight)});
			this.alignPopup.Manager = this.barManager1;
			this.alignPopup.Name = "alignPopup";
			// 
			// imagesLight
			// 
			this.imagesLight.ImageSize = new System.Drawing.Size(32, 16);
			this.imagesLight.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesLight.ImageStream")));
			this.imagesLight.Images.SetKeyName(0, "align-center");
			this.imagesLight.Images.SetKeyName(1, "align-left");
			this.imagesLight.Images.SetKeyName(2, "align-right");
			this.imagesLight.Images.SetKeyName(3, "h1");
			this.imagesLight.Images.SetKeyName(4, "h2");
			this.imagesLight.Images.SetKeyName(5, "h3");
			// 
			// whitePanel
			// 
			this.whitePanel.BackColor = System.Drawing.Color.White;
			this.whitePanel.Controls.Add(this.nameTextBox);
			this.whitePanel.Controls.Add(this.levelPictureBox);
			this.whitePanel.Controls.Add(this.alignPictureBox);
			this.whitePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whitePanel.Location = new System.Drawing.Point(1, 1);
			this.whitePanel.Margin = new System.Windows.Forms.Padding(0);
			this.whitePanel.Name = "whitePanel";
			this.whitePanel.Size = new System.Drawing.Size(241, 28);
			this.whitePanel.TabIndex = 0;
			// 
			// Appearance
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.whitePanel);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "SingleHeadlineUserControl";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(243, 30);
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headingPopup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.levelPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alignPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.images)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alignPopup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesLight)).EndInit();
			this.whitePanel.ResumeLayout(false);
			this.whitePanel.PerformLayout();
			this.ResumeLayout(false);

		}

        #endregion

        /// <summary>
        /// Set to 30 in the constructor, matching the designer height, and used as both the minimum
        /// and the maximum height.
        /// </summary>
        private readonly int _initialSize;
        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu headingPopup;
        private DevExpress.XtraBars.BarCheckItem buttonH1;
        private DevExpress.XtraBars.BarCheckItem buttonH2;
        private DevExpress.XtraBars.BarCheckItem buttonH3;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private SolsaRel.Skinning.CustomPictureBox.MyPictureBox alignPictureBox;
        private SolsaRel.Skinning.CustomPictureBox.MyPictureBox levelPictureBox;
        /// <summary>
        /// Images shown while the mouse is over an icon; keyed exactly like imagesLight, so the
        /// same key works in both collections.
        /// </summary>
        private DevExpress.Utils.ImageCollection images;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu alignPopup;
        private DevExpress.XtraBars.BarCheckItem buttonAlignLeft;
        private DevExpress.XtraBars.BarCheckItem buttonAlignCenter;
        private DevExpress.XtraBars.BarCheckItem buttonAlignRight;
        private DevExpress.Utils.ToolTipController toolTipController;
        /// <summary>
        /// Images shown at rest and after every selection or load.
        /// </summary>
        private DevExpress.Utils.ImageCollection imagesLight;
        private System.Windows.Forms.Panel whitePanel;
        private System.Windows.Forms.Timer focusTimer;
	}
}
