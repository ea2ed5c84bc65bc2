/*
 * Fills a template selection control with the current project's page templates, each shown with
 * its name and a preview image. Each element keeps its PageTemplateFileInfo in Tag. Initialize
 * must run first: it loads and numbers the templates, builds the elements, and hides the control,
 * calling back, when there is at most one template. SelectByTemplate finds an element by file name
 * or picks the default template. The getters read the selected element's Tag back. Selection
 * changes and double-clicks are raised again as events that carry the selected template info.
 */
namespace NorvoFen.Main.Pages.TemplateFileSelection {
    using System;
    using System.ComponentModel;
    using System.Linq;
    using ZetaLongPaths;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
    using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
    using NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;

    public class PageTemplateFilesSelectControl : PageTemplateSelectionControl {
        public PageTemplateFilesSelectControl() {
            // The property is get-only, so the constructor is the only place it can be set; here
            // it is always true.
            HideIfOnlyOneItem = true;
            InitializeComponent();
        }

        /// <summary>
        /// Ladet die Vorlagen und zeigt diese Control an.
        /// </summary>
        /// <param name="hideIfOnlyOneItemAction">
        /// Wird ausgeführt, wenn es nur eine Vorlage gibt. Dieses Control ist danach nicht sichtbar.
        /// </param>
        internal void Initialize(Action hideIfOnlyOneItemAction) {
            // Positions are assigned from enumeration order here, and initialize renumbers them
            // again the same way.
            var projectTemplateInfos = PageTemplateFileManager.GetPageTemplateInfos(MainHost.Instance.Project);
            var infos = projectTemplateInfos
                .Select((t, i) => new PageTemplateFileInfo {
                    RunningOneBasedIndex = i + 1,
                    TemplateHtmlFileInfo = t
                }).ToArray();

            initialize(infos);
            // Both zero templates and one template hide the control and invoke the callback; a
            // null callback is skipped.
            if (infos.Length <= 1 && HideIfOnlyOneItem) {
                Visible = false; hideIfOnlyOneItemAction?.Invoke();
            }
        }

        /// <summary>
        /// The DefaultValue attribute only describes the designer default; the real value comes
        /// from the constructor.
        /// </summary>
        [DefaultValue(true)]
        private bool HideIfOnlyOneItem { get; }

        private void initialize(PageTemplateFileInfo[] infos) {
            // Renumber changes the infos in place, so RunningOneBasedIndex runs 1..n in element
            // order.
            infos.Renumber();
            base.Initialize(infos
                .Select(info => new PageTemplateElement {
                    Tag = info,
                    Text = info.TemplateHtmlFileInfo.Name,
                    SvgImage = decideImage(info)
                }).ToArray());
        }

        /// <summary>
        /// Prefers the template's own image file when it exists and reads the whole file. Otherwise
        /// it maps the stock image number to a skin image: 1 gives Page02, 2 gives Page03, 3 gives
        /// Page04 and 4 gives Page05. Any other number, including 0, gives Page01.
        /// </summary>
        private static byte[] decideImage(PageTemplateFileInfo info) {
            var imageFileInfo = info.TemplateHtmlFileInfo.GetImageFilePath();
            if (imageFileInfo != null && imageFileInfo.Exists) {
                return imageFileInfo.ReadAllBytes();
            }
            else {
                return info.TemplateHtmlFileInfo.GetStockImageNumber() switch {
                    1 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.PageEditResourcesHolder.Page02,
                    2 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.PageEditResourcesHolder.Page03,
                    3 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.PageEditResourcesHolder.Page04,
                    4 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.PageEditResourcesHolder.Page05,
                    _ => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.PageEditResourcesHolder.Page01
                };
            }
        }

        /// <summary>
        /// Wählt eine Vorlage aus.
        /// Wenn diese Vorlage nicht gefunden wird, wird die Standardvorlage aktiviert.
        /// Falls auch die Standardvorlage nicht vorhanden sein sollte, wird die erste Vorlage ausgewählt.
        /// </summary>
        /// <param name="template">Die Vorlage</param>
        public void SelectByTemplate(string template) {
            // Null becomes empty and whitespace is trimmed, so a blank value selects the default
            // template.
            template = (template ?? string.Empty).Trim();
            for (var i = 0; i < ElementCount; i++) {
                var element = GetElementAt(i);
                var info = (PageTemplateFileInfo) element.Tag;
                // The first element in list order wins. An empty value matches the default
                // template. Any other value is compared with EqualsNoCase against the file name
                // and against the name without its extension, so either form finds the same
                // element.
                if ((string.IsNullOrEmpty(template) && info.TemplateHtmlFileInfo.GetIsDefault()) ||
                    template.EqualsNoCase(info.TemplateHtmlFileInfo.FileName) ||
                    template.EqualsNoCase(info.TemplateHtmlFileInfo.GetFileNameWithoutExtension())) {
                    // selectItem searches again by reference and ends up setting SelectedIndex to
                    // i.
                    selectItem(info);
                    return;
                }
            }

            // With no match, or no default template for an empty value, the first element is
            // chosen; an empty list leaves the selection unchanged.
            if (ElementCount > 0) SelectedIndex = 0;
        }

        /// <summary>
        /// Liest die ausgewählte Vorlage aus.
        /// </summary>
        /// <returns>Die Vorlage</returns>
        public string GetSelectedTemplate() {
            // Returns null when no element is selected.
            var element = GetSelectedElement();
            var info = (PageTemplateFileInfo) element?.Tag;
            return info?.TemplateHtmlFileInfo.FileName;
        }

        public PageTemplateInfo GetSelectedTemplateHtmlFileInfo() {
            var element = GetSelectedElement();
            var info = (PageTemplateFileInfo) element?.Tag;
            return info?.TemplateHtmlFileInfo;
        }

        public event EventHandler<PageTemplateFileSelectedEventArgs> ItemSelected;
        public event EventHandler<PageTemplateFileSelectedEventArgs> ItemDoubleClicked;

        /// <summary>
        /// Base handling runs first, then ItemSelected carries the info stored in the selected
        /// element's Tag.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs args) {
            base.OnSelectedIndexChanged(args);
            var element = GetSelectedElement();
            ItemSelected?.Invoke(this, new PageTemplateFileSelectedEventArgs((PageTemplateFileInfo) element.Tag));
        }

        protected override void OnItemDoubleClick(EventArgs args) {
            base.OnItemDoubleClick(args);
            var element = GetSelectedElement();
            ItemDoubleClicked?.Invoke(this, new PageTemplateFileSelectedEventArgs((PageTemplateFileInfo) element.Tag));
        }

        /// <summary>
        /// Matches by reference, so only infos taken from this control's own elements are found;
        /// any other info leaves the selection unchanged.
        /// </summary>
        private void selectItem(PageTemplateFileInfo item) {
            for (var i = 0; i < ElementCount; i++) {
                var element = GetElementAt(i);
                var info = (PageTemplateFileInfo) element.Tag;
                if (info == item) {
                    SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new MyToolTipController(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Created with the components container, which Dispose releases.
        /// </summary>
        private MyToolTipController toolTipController;
    }
}
