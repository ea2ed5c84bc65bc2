/*
 * Shows live counters from the host's SQL cache manager and thread pool manager in a tool window,
 * refreshed every second and split across two tabs. ShowTheForm keeps only one instance open and
 * owns it by the application's main form. When the form closes, it saves whether its owner's
 * closing caused the close, and which tab was selected. CheckRestoreShowForm reads that flag to
 * reopen the window, and Load restores the tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Tools
{
    public class CacheLiveStatisticsForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sqlCachingScavengeRunCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label7;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sqlCachingRemoveCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sqlCachingAddCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label8;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sqlCachingItemsInCacheCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label10;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sqlCachingMissCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label11;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sqlCachingHitCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label12;
        private System.Windows.Forms.Timer cachingStatusQueryTimer;
        private System.Windows.Forms.ImageList imageList1;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit currentlyQueuedtemCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label15;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit threadsInUseCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label16;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit threadsInPoolCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label17;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit totalProcessedItemCountTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label18;
        private SolsaRel.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private SolsaRel.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private SolsaRel.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage3;

        public CacheLiveStatisticsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the UI thread on each tick of the 1000 ms timer and reads a fresh status
        /// snapshot from each manager. The DesignMode guard keeps the designer from reaching
        /// MainHost.Current.
        /// </summary>
        private void cachingStatusQueryTimer_Tick(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                Ralvenor.EnterpriseLibrary.Data.Caching.DataCacheManagerStatusInformation cacheStatus = NorvoFen.Main.Code.AppHost.MainHost.Current.SqlCacheManager.StatusInformation;
                // "N0" gives no decimals and culture group separators, so 1234567 shows as
                // "1,234,567" under en-US.
                this.sqlCachingHitCountTextBox.Text = cacheStatus.HitCount.ToString("N0");
                this.sqlCachingMissCountTextBox.Text = cacheStatus.MissCount.ToString("N0");
                this.sqlCachingItemsInCacheCountTextBox.Text = cacheStatus.ItemsInCacheCount.ToString("N0");
                this.sqlCachingAddCountTextBox.Text = cacheStatus.AddCount.ToString("N0");
                this.sqlCachingRemoveCountTextBox.Text = cacheStatus.RemoveCount.ToString("N0");
                this.sqlCachingScavengeRunCountTextBox.Text = cacheStatus.ScavengeRunCount.ToString("N0");

                NorvoFen.RuntimeBase.ThreadPooling.ThreadPoolManagerStatusInformation threadPoolStatus = NorvoFen.Main.Code.AppHost.MainHost.Current.ThreadPoolManager.StatusInformation;
                this.threadsInPoolCountTextBox.Text = threadPoolStatus.NumberOfActiveThreads.ToString("N0");
                this.threadsInUseCountTextBox.Text = threadPoolStatus.NumberOfActiveThreads.ToString("N0");
                this.totalProcessedItemCountTextBox.Text = threadPoolStatus.NumberOfCompletedWorkItems.ToString("N0");
                this.currentlyQueuedtemCountTextBox.Text = threadPoolStatus.NumberOfQueuedWorkItems.ToString("N0");

                PerformUpdateUI(null);
            }
        }


        /// <summary>
        /// Scans Application.OpenForms and activates the first instance it finds instead of
        /// creating a second one. A new instance is shown owned by the main form, so it closes when
        /// that form closes, with CloseReason.FormOwnerClosing.
        /// </summary>
        internal static void ShowTheForm()
        {
            bool formExists = false;
            foreach (Form form in Application.OpenForms)
            {
                if (form is CacheLiveStatisticsForm)
                {
                    formExists = true;
                    form.BringToFront();
                    form.Select();
                    break;
                }
            }
            if (!formExists)
            {
                CacheLiveStatisticsForm f = new CacheLiveStatisticsForm();
                f.Show(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm);
            }
        }


        /// <summary>
        /// Persisted under a fixed key, so the value outlives the form instance and the process.
        /// </summary>
        static bool closedByFormOwner
        {
            get
            {
                return Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToBoolean(Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreValue("CacheLiveStatisticsForm.closedByFormOwner"));
            }
            set
            {
                Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveValue("CacheLiveStatisticsForm.closedByFormOwner", value);
            }
        }

        /// <summary>
        /// Reopens the window only if the last close came from its owner closing. ShowTheForm
        /// passes ApplicationContext.MainForm as the owner.
        /// </summary>
        public static void CheckRestoreShowForm()
        {
            if (closedByFormOwner)
            {
                ShowTheForm();
            }
        }

        private void cacheLiveStatisticsForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The current index, which is the first page set by InitializeComponent, is the
                // fallback for both the lookup and the conversion. The key must match the one
                // saved in FormClosing.
                xtraTabControl1.SelectedTabPageIndex = Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToInt32(Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreValue("a12345", xtraTabControl1.SelectedTabPageIndex), xtraTabControl1.SelectedTabPageIndex);
            }
        }

        private void cacheLiveStatisticsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DesignMode)
            {
                // A close by the user stores false, so CheckRestoreShowForm will not reopen the
                // window.
                closedByFormOwner = (e.CloseReason == CloseReason.FormOwnerClosing);
                Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveValue("a12345", xtraTabControl1.SelectedTabPageIndex);
            }
        }

        /// <summary>
        /// Disposing the components container also releases the timer and the image list created
        /// with it, so ticks stop with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up every display box as read-only with no tab stop. It also enables the timer at
        /// construction with a 1000 ms interval and wires the Load and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheLiveStatisticsForm));
            this.sqlCachingScavengeRunCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label7 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlCachingRemoveCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlCachingAddCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label8 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlCachingItemsInCacheCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label10 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlCachingMissCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label11 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.sqlCachingHitCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label12 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.cachingStatusQueryTimer = new System.Windows.Forms.Timer(this.components);
            this.currentlyQueuedtemCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label15 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.threadsInUseCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label16 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.threadsInPoolCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label17 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.totalProcessedItemCountTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.label18 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabControl1 = new SolsaRel.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new SolsaRel.Skinning.CustomTabControl.MyXtraTabPage();
            this.xtraTabPage3 = new SolsaRel.Skinning.CustomTabControl.MyXtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingScavengeRunCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingRemoveCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingAddCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingItemsInCacheCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingMissCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingHitCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentlyQueuedtemCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threadsInUseCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threadsInPoolCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalProcessedItemCountTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sqlCachingScavengeRunCountTextBox
            // 
            resources.ApplyResources(this.sqlCachingScavengeRunCountTextBox, "sqlCachingScavengeRunCountTextBox");
            this.sqlCachingScavengeRunCountTextBox.Name = "sqlCachingScavengeRunCountTextBox";
            this.sqlCachingScavengeRunCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlCachingScavengeRunCountTextBox.Properties.Appearance.Font")));
            this.sqlCachingScavengeRunCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingScavengeRunCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingScavengeRunCountTextBox.TabStop = false;
            // 
            // label7
            // 
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // sqlCachingRemoveCountTextBox
            // 
            resources.ApplyResources(this.sqlCachingRemoveCountTextBox, "sqlCachingRemoveCountTextBox");
            this.sqlCachingRemoveCountTextBox.Name = "sqlCachingRemoveCountTextBox";
            this.sqlCachingRemoveCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlCachingRemoveCountTextBox.Properties.Appearance.Font")));
            this.sqlCachingRemoveCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingRemoveCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingRemoveCountTextBox.TabStop = false;
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // sqlCachingAddCountTextBox
            // 
            resources.ApplyResources(this.sqlCachingAddCountTextBox, "sqlCachingAddCountTextBox");
            this.sqlCachingAddCountTextBox.Name = "sqlCachingAddCountTextBox";
            this.sqlCachingAddCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlCachingAddCountTextBox.Properties.Appearance.Font")));
            this.sqlCachingAddCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingAddCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingAddCountTextBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // sqlCachingItemsInCacheCountTextBox
            // 
            resources.ApplyResources(this.sqlCachingItemsInCacheCountTextBox, "sqlCachingItemsInCacheCountTextBox");
            this.sqlCachingItemsInCacheCountTextBox.Name = "sqlCachingItemsInCacheCountTextBox";
            this.sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Font")));
            this.sqlCachingItemsInCacheCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingItemsInCacheCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingItemsInCacheCountTextBox.TabStop = false;
            // 
            // label10
            // 
            this.label10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label10.Appearance.Font")));
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // sqlCachingMissCountTextBox
            // 
            resources.ApplyResources(this.sqlCachingMissCountTextBox, "sqlCachingMissCountTextBox");
            this.sqlCachingMissCountTextBox.Name = "sqlCachingMissCountTextBox";
            this.sqlCachingMissCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlCachingMissCountTextBox.Properties.Appearance.Font")));
            this.sqlCachingMissCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingMissCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingMissCountTextBox.TabStop = false;
            // 
            // label11
            // 
            this.label11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label11.Appearance.Font")));
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // sqlCachingHitCountTextBox
            // 
            resources.ApplyResources(this.sqlCachingHitCountTextBox, "sqlCachingHitCountTextBox");
            this.sqlCachingHitCountTextBox.Name = "sqlCachingHitCountTextBox";
            this.sqlCachingHitCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sqlCachingHitCountTextBox.Properties.Appearance.Font")));
            this.sqlCachingHitCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.sqlCachingHitCountTextBox.Properties.ReadOnly = true;
            this.sqlCachingHitCountTextBox.TabStop = false;
            // 
            // label12
            // 
            this.label12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label12.Appearance.Font")));
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cachingStatusQueryTimer
            // 
            this.cachingStatusQueryTimer.Enabled = true;
            this.cachingStatusQueryTimer.Interval = 1000;
            this.cachingStatusQueryTimer.Tick += new System.EventHandler(this.cachingStatusQueryTimer_Tick);
            // 
            // currentlyQueuedtemCountTextBox
            // 
            resources.ApplyResources(this.currentlyQueuedtemCountTextBox, "currentlyQueuedtemCountTextBox");
            this.currentlyQueuedtemCountTextBox.Name = "currentlyQueuedtemCountTextBox";
            this.currentlyQueuedtemCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("currentlyQueuedtemCountTextBox.Properties.Appearance.Font")));
            this.currentlyQueuedtemCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.currentlyQueuedtemCountTextBox.Properties.ReadOnly = true;
            this.currentlyQueuedtemCountTextBox.TabStop = false;
            // 
            // label15
            // 
            this.label15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label15.Appearance.Font")));
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // threadsInUseCountTextBox
            // 
            resources.ApplyResources(this.threadsInUseCountTextBox, "threadsInUseCountTextBox");
            this.threadsInUseCountTextBox.Name = "threadsInUseCountTextBox";
            this.threadsInUseCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("threadsInUseCountTextBox.Properties.Appearance.Font")));
            this.threadsInUseCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.threadsInUseCountTextBox.Properties.ReadOnly = true;
            this.threadsInUseCountTextBox.TabStop = false;
            // 
            // label16
            // 
            this.label16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label16.Appearance.Font")));
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // threadsInPoolCountTextBox
            // 
            resources.ApplyResources(this.threadsInPoolCountTextBox, "threadsInPoolCountTextBox");
            this.threadsInPoolCountTextBox.Name = "threadsInPoolCountTextBox";
            this.threadsInPoolCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("threadsInPoolCountTextBox.Properties.Appearance.Font")));
            this.threadsInPoolCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.threadsInPoolCountTextBox.Properties.ReadOnly = true;
            this.threadsInPoolCountTextBox.TabStop = false;
            // 
            // label17
            // 
            this.label17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label17.Appearance.Font")));
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // totalProcessedItemCountTextBox
            // 
            resources.ApplyResources(this.totalProcessedItemCountTextBox, "totalProcessedItemCountTextBox");
            this.totalProcessedItemCountTextBox.Name = "totalProcessedItemCountTextBox";
            this.totalProcessedItemCountTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("totalProcessedItemCountTextBox.Properties.Appearance.Font")));
            this.totalProcessedItemCountTextBox.Properties.Appearance.Options.UseFont = true;
            this.totalProcessedItemCountTextBox.Properties.ReadOnly = true;
            this.totalProcessedItemCountTextBox.TabStop = false;
            // 
            // label18
            // 
            this.label18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label18.Appearance.Font")));
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "chart_column.png");
            this.imageList1.Images.SetKeyName(1, "chart_dot.png");
            this.imageList1.Images.SetKeyName(2, "gears.png");
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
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
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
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
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // CacheLiveStatisticsForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CacheLiveStatisticsForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CacheLiveStatisticsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cacheLiveStatisticsForm_FormClosing);
            this.Load += new System.EventHandler(this.cacheLiveStatisticsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingScavengeRunCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingRemoveCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingAddCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingItemsInCacheCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingMissCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlCachingHitCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentlyQueuedtemCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threadsInUseCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threadsInPoolCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalProcessedItemCountTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
