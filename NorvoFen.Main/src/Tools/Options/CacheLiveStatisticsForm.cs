/*
 * Shows a small non-modal window with live counters for the SQL cache manager and the thread-pool
 * manager. A one-second WinForms timer copies each status snapshot into read-only text boxes.
 * ShowTheForm keeps a single instance by reusing any open CacheLiveStatisticsForm. On closing, the
 * form uses PersistanceHelper to save whether its owner closed it and which tab was selected.
 * CheckRestoreShowForm reads that flag to reopen the window, and Load restores the saved tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using EltaTor.Tools.Storage;
using EltaTor.Common;
using EltaTor.Data.Caching;
using NorvoFen.RuntimeBase.ThreadPooling;

namespace NorvoFen.Main.Tools.Options {
    public class CacheLiveStatisticsForm : DevExpressXtraFormBase {
        private IContainer components;
        private MyTextEdit sqlCachingScavengeRunCountTextBox;
        private MyLabelControl label7;
        private MyTextEdit sqlCachingRemoveCountTextBox;
        private MyLabelControl label4;
        private MyTextEdit sqlCachingAddCountTextBox;
        private MyLabelControl label8;
        private MyTextEdit sqlCachingItemsInCacheCountTextBox;
        private MyLabelControl label10;
        private MyTextEdit sqlCachingMissCountTextBox;
        private MyLabelControl label11;
        private MyTextEdit sqlCachingHitCountTextBox;
        private MyLabelControl label12;
        private Timer cachingStatusQueryTimer;
        private ImageList imageList1;
        private MyTextEdit currentlyQueuedtemCountTextBox;
        private MyLabelControl label15;
        private MyTextEdit threadsInUseCountTextBox;
        private MyLabelControl label16;
        private MyTextEdit threadsInPoolCountTextBox;
        private MyLabelControl label17;
        private MyTextEdit totalProcessedItemCountTextBox;
        private MyLabelControl label18;
        private MyXtraTabControl xtraTabControl1;
        private MyXtraTabPage xtraTabPage1;
        private MyXtraTabPage xtraTabPage3;

        public CacheLiveStatisticsForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Kept in persisted storage rather than a field, so the value outlives the form instance
        /// and can be read before any instance exists.
        /// </summary>
        private static bool closedByFormOwner {
            get {
                return ConvertHelper.ToBoolean(
                                PersistanceHelper.RestoreValue("CacheLiveStatisticsForm.closedByFormOwner"));
            }
            set {
                PersistanceHelper.SaveValue("CacheLiveStatisticsForm.closedByFormOwner", value);
            }
        }

        /// <summary>
        /// Runs on the UI thread about once per second (Interval 1000, enabled in
        /// InitializeComponent), so controls are set directly. The DesignMode guard keeps the
        /// designer from touching the host and managers.
        /// </summary>
        private void cachingStatusQueryTimer_Tick(object sender, EventArgs e) {
            if (!DesignMode) {
                // The cast throws InvalidCastException if MainHost.Instance does not implement
                // ICachingEnvironment.
                DataCacheManagerStatusInformation statusInformation = ((ICachingEnvironment)MainHost.Instance).SqlCacheManager.StatusInformation;
                // "N0" gives group separators and no decimals, e.g. 1234567 becomes 1,234,567 in
                // English culture or 1.234.567 in German culture.
                this.sqlCachingHitCountTextBox.Text = statusInformation.HitCount.ToString("N0");
                this.sqlCachingMissCountTextBox.Text = statusInformation.MissCount.ToString("N0");
                this.sqlCachingItemsInCacheCountTextBox.Text = statusInformation.ItemsInCacheCount.ToString("N0");
                this.sqlCachingAddCountTextBox.Text = statusInformation.AddCount.ToString("N0");
                this.sqlCachingRemoveCountTextBox.Text = statusInformation.RemoveCount.ToString("N0");
                this.sqlCachingScavengeRunCountTextBox.Text = statusInformation.ScavengeRunCount.ToString("N0");

                ThreadPoolManagerStatusInformation tpmsi = ThreadPoolManager.Instance.StatusInformation;
                this.threadsInPoolCountTextBox.Text = tpmsi.NumberOfActiveThreads.ToString("N0");
                this.threadsInUseCountTextBox.Text = tpmsi.NumberOfActiveThreads.ToString("N0");
                this.totalProcessedItemCountTextBox.Text = tpmsi.NumberOfCompletedWorkItems.ToString("N0");
                this.currentlyQueuedtemCountTextBox.Text = tpmsi.NumberOfQueuedWorkItems.ToString("N0");

                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Stops at the first open instance and brings it forward instead of creating a second one.
        /// </summary>
        internal static void ShowTheForm() {
            bool found = false;
            foreach (Form f in Application.OpenForms) {
                if (f is CacheLiveStatisticsForm) {
                    found = true;
                    f.BringToFront();
                    f.Select();
                    break;
                }
            }
            if (!found) {
                // Form ist nützlich und wird nicht modal geöffnet...
                CacheLiveStatisticsForm frm = new CacheLiveStatisticsForm();
                // Passing the main form as owner ties this window to it, so closing the main form
                // closes this one with CloseReason.FormOwnerClosing.
                frm.Show(MainHost.Instance.ApplicationContext.MainForm);
            }
        }
        /// <summary>
        /// Reopens the window only if it was last closed through its owner. A close by the user
        /// stores false, so the window stays closed.
        /// </summary>
        public static void CheckRestoreShowForm() {
            if (closedByFormOwner) {
                ShowTheForm();
            }
        }

        private void cacheLiveStatisticsForm_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                // Reads the key that the closing handler writes. The current index is passed as
                // the fallback to both calls.
                this.xtraTabControl1.SelectedTabPageIndex = ConvertHelper.ToInt32(
                                                PersistanceHelper.RestoreValue("a12345", xtraTabControl1.SelectedTabPageIndex), xtraTabControl1.SelectedTabPageIndex);
            }
        }

        private void cacheLiveStatisticsForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (!DesignMode) {
                // Closing the main form stores true; the user's close button stores false.
                closedByFormOwner = (e.CloseReason == CloseReason.FormOwnerClosing);
                PersistanceHelper.SaveValue("a12345", xtraTabControl1.SelectedTabPageIndex);
            }
        }

        /// <summary>
        /// The components container owns the timer and image list, so disposing it also stops the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Property changes are wrapped in BeginInit/SuspendLayout and EndInit/ResumeLayout so each
        /// control applies them in one batch.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CacheLiveStatisticsForm));
            this.sqlCachingScavengeRunCountTextBox = new MyTextEdit();
            this.label7 = new MyLabelControl();
            this.sqlCachingRemoveCountTextBox = new MyTextEdit();
            this.label4 = new MyLabelControl();
            this.sqlCachingAddCountTextBox = new MyTextEdit();
            this.label8 = new MyLabelControl();
            this.sqlCachingItemsInCacheCountTextBox = new MyTextEdit();
            this.label10 = new MyLabelControl();
            this.sqlCachingMissCountTextBox = new MyTextEdit();
            this.label11 = new MyLabelControl();
            this.sqlCachingHitCountTextBox = new MyTextEdit();
            this.label12 = new MyLabelControl();
            this.cachingStatusQueryTimer = new Timer(this.components);
            this.currentlyQueuedtemCountTextBox = new MyTextEdit();
            this.label15 = new MyLabelControl();
            this.threadsInUseCountTextBox = new MyTextEdit();
            this.label16 = new MyLabelControl();
            this.threadsInPoolCountTextBox = new MyTextEdit();
            this.label17 = new MyLabelControl();
            this.totalProcessedItemCountTextBox = new MyTextEdit();
            this.label18 = new MyLabelControl();
            this.imageList1 = new ImageList(this.components);
            this.xtraTabControl1 = new MyXtraTabControl();
            this.xtraTabPage1 = new MyXtraTabPage();
            this.xtraTabPage3 = new MyXtraTabPage();
            ((ISupportInitialize)(this.sqlCachingScavengeRunCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.sqlCachingRemoveCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.sqlCachingAddCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.sqlCachingItemsInCacheCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.sqlCachingMissCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.sqlCachingHitCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.currentlyQueuedtemCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.threadsInUseCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.threadsInPoolCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.totalProcessedItemCountTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sqlCachingScavengeRunCountTextBox
            // 
            this.sqlCachingScavengeRunCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sqlCachingScavengeRunCountTextBox.CueText = null;
            this.sqlCachingScavengeRunCountTextBox.Location = new Point(155, 194);
            this.sqlCachingScavengeRunCountTextBox.Name = "sqlCachingScavengeRunCountTextBox";
            this.sqlCachingScavengeRunCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlCachingScavengeRunCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.sqlCachingScavengeRunCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingScavengeRunCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlCachingScavengeRunCountTextBox.Properties.AutoHeight = false;
            this.sqlCachingScavengeRunCountTextBox.Properties.NullValuePrompt = null;
            this.sqlCachingScavengeRunCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingScavengeRunCountTextBox.Size = new Size(101, 30);
            this.sqlCachingScavengeRunCountTextBox.TabIndex = 11;
            this.sqlCachingScavengeRunCountTextBox.TabStop = false;
            // 
            // label7
            // 
            this.label7.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label7.IsGrayed = false;
            this.label7.Location = new Point(14, 198);
            this.label7.Name = "label7";
            this.label7.Size = new Size(129, 19);
            this.label7.TabIndex = 10;
            this.label7.Text = "Anzahl Säuberungen:";
            // 
            // sqlCachingRemoveCountTextBox
            // 
            this.sqlCachingRemoveCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sqlCachingRemoveCountTextBox.CueText = null;
            this.sqlCachingRemoveCountTextBox.Location = new Point(155, 157);
            this.sqlCachingRemoveCountTextBox.Name = "sqlCachingRemoveCountTextBox";
            this.sqlCachingRemoveCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlCachingRemoveCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.sqlCachingRemoveCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingRemoveCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlCachingRemoveCountTextBox.Properties.AutoHeight = false;
            this.sqlCachingRemoveCountTextBox.Properties.NullValuePrompt = null;
            this.sqlCachingRemoveCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingRemoveCountTextBox.Size = new Size(101, 30);
            this.sqlCachingRemoveCountTextBox.TabIndex = 9;
            this.sqlCachingRemoveCountTextBox.TabStop = false;
            // 
            // label4
            // 
            this.label4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label4.IsGrayed = false;
            this.label4.Location = new Point(14, 161);
            this.label4.Name = "label4";
            this.label4.Size = new Size(97, 19);
            this.label4.TabIndex = 8;
            this.label4.Text = "Anzahl entfernt:";
            // 
            // sqlCachingAddCountTextBox
            // 
            this.sqlCachingAddCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sqlCachingAddCountTextBox.CueText = null;
            this.sqlCachingAddCountTextBox.Location = new Point(155, 120);
            this.sqlCachingAddCountTextBox.Name = "sqlCachingAddCountTextBox";
            this.sqlCachingAddCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlCachingAddCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.sqlCachingAddCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingAddCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlCachingAddCountTextBox.Properties.AutoHeight = false;
            this.sqlCachingAddCountTextBox.Properties.NullValuePrompt = null;
            this.sqlCachingAddCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingAddCountTextBox.Size = new Size(101, 30);
            this.sqlCachingAddCountTextBox.TabIndex = 7;
            this.sqlCachingAddCountTextBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label8.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label8.IsGrayed = false;
            this.label8.Location = new Point(14, 124);
            this.label8.Name = "label8";
            this.label8.Size = new Size(121, 19);
            this.label8.TabIndex = 6;
            this.label8.Text = "Anzahl hinzugefügt:";
            // 
            // sqlCachingItemsInCacheCountTextBox
            // 
            this.sqlCachingItemsInCacheCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sqlCachingItemsInCacheCountTextBox.CueText = null;
            this.sqlCachingItemsInCacheCountTextBox.Location = new Point(155, 83);
            this.sqlCachingItemsInCacheCountTextBox.Name = "sqlCachingItemsInCacheCountTextBox";
            this.sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlCachingItemsInCacheCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlCachingItemsInCacheCountTextBox.Properties.AutoHeight = false;
            this.sqlCachingItemsInCacheCountTextBox.Properties.NullValuePrompt = null;
            this.sqlCachingItemsInCacheCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingItemsInCacheCountTextBox.Size = new Size(101, 30);
            this.sqlCachingItemsInCacheCountTextBox.TabIndex = 5;
            this.sqlCachingItemsInCacheCountTextBox.TabStop = false;
            // 
            // label10
            // 
            this.label10.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label10.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label10.IsGrayed = false;
            this.label10.Location = new Point(14, 87);
            this.label10.Name = "label10";
            this.label10.Size = new Size(133, 19);
            this.label10.TabIndex = 4;
            this.label10.Text = "Elemente im Speicher:";
            // 
            // sqlCachingMissCountTextBox
            // 
            this.sqlCachingMissCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sqlCachingMissCountTextBox.CueText = null;
            this.sqlCachingMissCountTextBox.Location = new Point(155, 46);
            this.sqlCachingMissCountTextBox.Name = "sqlCachingMissCountTextBox";
            this.sqlCachingMissCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlCachingMissCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.sqlCachingMissCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingMissCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlCachingMissCountTextBox.Properties.AutoHeight = false;
            this.sqlCachingMissCountTextBox.Properties.NullValuePrompt = null;
            this.sqlCachingMissCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingMissCountTextBox.Size = new Size(101, 30);
            this.sqlCachingMissCountTextBox.TabIndex = 3;
            this.sqlCachingMissCountTextBox.TabStop = false;
            // 
            // label11
            // 
            this.label11.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label11.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label11.IsGrayed = false;
            this.label11.Location = new Point(14, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(130, 19);
            this.label11.TabIndex = 2;
            this.label11.Text = "Anzahl Verfehlungen:";
            // 
            // sqlCachingHitCountTextBox
            // 
            this.sqlCachingHitCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sqlCachingHitCountTextBox.CueText = null;
            this.sqlCachingHitCountTextBox.Location = new Point(155, 9);
            this.sqlCachingHitCountTextBox.Name = "sqlCachingHitCountTextBox";
            this.sqlCachingHitCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.sqlCachingHitCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.sqlCachingHitCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingHitCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.sqlCachingHitCountTextBox.Properties.AutoHeight = false;
            this.sqlCachingHitCountTextBox.Properties.NullValuePrompt = null;
            this.sqlCachingHitCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingHitCountTextBox.Size = new Size(101, 30);
            this.sqlCachingHitCountTextBox.TabIndex = 1;
            this.sqlCachingHitCountTextBox.TabStop = false;
            // 
            // label12
            // 
            this.label12.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label12.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label12.IsGrayed = false;
            this.label12.Location = new Point(14, 13);
            this.label12.Name = "label12";
            this.label12.Size = new Size(87, 19);
            this.label12.TabIndex = 0;
            this.label12.Text = "Anzahl Treffer:";
            // 
            // cachingStatusQueryTimer
            // 
            this.cachingStatusQueryTimer.Enabled = true;
            this.cachingStatusQueryTimer.Interval = 1000;
            this.cachingStatusQueryTimer.Tick += new EventHandler(this.cachingStatusQueryTimer_Tick);
            // 
            // currentlyQueuedtemCountTextBox
            // 
            this.currentlyQueuedtemCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.currentlyQueuedtemCountTextBox.CueText = null;
            this.currentlyQueuedtemCountTextBox.Location = new Point(182, 129);
            this.currentlyQueuedtemCountTextBox.Name = "currentlyQueuedtemCountTextBox";
            this.currentlyQueuedtemCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.currentlyQueuedtemCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.currentlyQueuedtemCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.currentlyQueuedtemCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.currentlyQueuedtemCountTextBox.Properties.AutoHeight = false;
            this.currentlyQueuedtemCountTextBox.Properties.NullValuePrompt = null;
            this.currentlyQueuedtemCountTextBox.Properties.ReadOnly = true;
            this.currentlyQueuedtemCountTextBox.Size = new Size(74, 30);
            this.currentlyQueuedtemCountTextBox.TabIndex = 7;
            this.currentlyQueuedtemCountTextBox.TabStop = false;
            // 
            // label15
            // 
            this.label15.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label15.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label15.ImeMode = ImeMode.NoControl;
            this.label15.IsGrayed = false;
            this.label15.Location = new Point(14, 133);
            this.label15.Name = "label15";
            this.label15.Size = new Size(160, 19);
            this.label15.TabIndex = 6;
            this.label15.Text = "Anzahl aktueller Elemente:";
            // 
            // threadsInUseCountTextBox
            // 
            this.threadsInUseCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.threadsInUseCountTextBox.CueText = null;
            this.threadsInUseCountTextBox.Location = new Point(182, 46);
            this.threadsInUseCountTextBox.Name = "threadsInUseCountTextBox";
            this.threadsInUseCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.threadsInUseCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.threadsInUseCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.threadsInUseCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.threadsInUseCountTextBox.Properties.AutoHeight = false;
            this.threadsInUseCountTextBox.Properties.NullValuePrompt = null;
            this.threadsInUseCountTextBox.Properties.ReadOnly = true;
            this.threadsInUseCountTextBox.Size = new Size(74, 30);
            this.threadsInUseCountTextBox.TabIndex = 3;
            this.threadsInUseCountTextBox.TabStop = false;
            // 
            // label16
            // 
            this.label16.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label16.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label16.ImeMode = ImeMode.NoControl;
            this.label16.IsGrayed = false;
            this.label16.Location = new Point(14, 46);
            this.label16.Name = "label16";
            this.label16.Size = new Size(141, 19);
            this.label16.TabIndex = 2;
            this.label16.Text = "Anzahl in Verwendung:";
            // 
            // threadsInPoolCountTextBox
            // 
            this.threadsInPoolCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.threadsInPoolCountTextBox.CueText = null;
            this.threadsInPoolCountTextBox.Location = new Point(182, 9);
            this.threadsInPoolCountTextBox.Name = "threadsInPoolCountTextBox";
            this.threadsInPoolCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.threadsInPoolCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.threadsInPoolCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.threadsInPoolCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.threadsInPoolCountTextBox.Properties.AutoHeight = false;
            this.threadsInPoolCountTextBox.Properties.NullValuePrompt = null;
            this.threadsInPoolCountTextBox.Properties.ReadOnly = true;
            this.threadsInPoolCountTextBox.Size = new Size(74, 30);
            this.threadsInPoolCountTextBox.TabIndex = 1;
            this.threadsInPoolCountTextBox.TabStop = false;
            // 
            // label17
            // 
            this.label17.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label17.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label17.ImeMode = ImeMode.NoControl;
            this.label17.IsGrayed = false;
            this.label17.Location = new Point(14, 13);
            this.label17.Name = "label17";
            this.label17.Size = new Size(146, 19);
            this.label17.TabIndex = 0;
            this.label17.Text = "Anzahl Threads im Pool:";
            // 
            // totalProcessedItemCountTextBox
            // 
            this.totalProcessedItemCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.totalProcessedItemCountTextBox.CueText = null;
            this.totalProcessedItemCountTextBox.Location = new Point(182, 92);
            this.totalProcessedItemCountTextBox.Name = "totalProcessedItemCountTextBox";
            this.totalProcessedItemCountTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.totalProcessedItemCountTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.totalProcessedItemCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.totalProcessedItemCountTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.totalProcessedItemCountTextBox.Properties.AutoHeight = false;
            this.totalProcessedItemCountTextBox.Properties.NullValuePrompt = null;
            this.totalProcessedItemCountTextBox.Properties.ReadOnly = true;
            this.totalProcessedItemCountTextBox.Size = new Size(74, 30);
            this.totalProcessedItemCountTextBox.TabIndex = 5;
            this.totalProcessedItemCountTextBox.TabStop = false;
            // 
            // label18
            // 
            this.label18.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label18.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.label18.ImeMode = ImeMode.NoControl;
            this.label18.IsGrayed = false;
            this.label18.Location = new Point(14, 96);
            this.label18.Name = "label18";
            this.label18.Size = new Size(114, 19);
            this.label18.TabIndex = 4;
            this.label18.Text = "Anzahl verarbeitet:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "chart_column.png");
            this.imageList1.Images.SetKeyName(1, "chart_dot.png");
            this.imageList1.Images.SetKeyName(2, "gears.png");
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.xtraTabControl1.Location = new Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(271, 268);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.sqlCachingScavengeRunCountTextBox);
            this.xtraTabPage1.Controls.Add(this.label7);
            this.xtraTabPage1.Controls.Add(this.sqlCachingHitCountTextBox);
            this.xtraTabPage1.Controls.Add(this.sqlCachingRemoveCountTextBox);
            this.xtraTabPage1.Controls.Add(this.label12);
            this.xtraTabPage1.Controls.Add(this.label4);
            this.xtraTabPage1.Controls.Add(this.label11);
            this.xtraTabPage1.Controls.Add(this.sqlCachingAddCountTextBox);
            this.xtraTabPage1.Controls.Add(this.sqlCachingMissCountTextBox);
            this.xtraTabPage1.Controls.Add(this.label8);
            this.xtraTabPage1.Controls.Add(this.label10);
            this.xtraTabPage1.Controls.Add(this.sqlCachingItemsInCacheCountTextBox);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Padding = new Padding(9);
            this.xtraTabPage1.Size = new Size(265, 234);
            this.xtraTabPage1.Text = "SQL-Cache";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.currentlyQueuedtemCountTextBox);
            this.xtraTabPage3.Controls.Add(this.label15);
            this.xtraTabPage3.Controls.Add(this.threadsInPoolCountTextBox);
            this.xtraTabPage3.Controls.Add(this.threadsInUseCountTextBox);
            this.xtraTabPage3.Controls.Add(this.label18);
            this.xtraTabPage3.Controls.Add(this.label16);
            this.xtraTabPage3.Controls.Add(this.totalProcessedItemCountTextBox);
            this.xtraTabPage3.Controls.Add(this.label17);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Padding = new Padding(9);
            this.xtraTabPage3.Size = new Size(265, 234);
            this.xtraTabPage3.Text = "Threadpool";
            // 
            // CacheLiveStatisticsForm
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(271, 268);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CacheLiveStatisticsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Statistiken";
            this.FormClosing += new FormClosingEventHandler(this.cacheLiveStatisticsForm_FormClosing);
            this.Load += new EventHandler(this.cacheLiveStatisticsForm_Load);
            ((ISupportInitialize)(this.sqlCachingScavengeRunCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.sqlCachingRemoveCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.sqlCachingAddCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.sqlCachingItemsInCacheCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.sqlCachingMissCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.sqlCachingHitCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.currentlyQueuedtemCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.threadsInUseCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.threadsInPoolCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.totalProcessedItemCountTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
