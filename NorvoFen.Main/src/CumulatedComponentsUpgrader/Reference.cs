namespace NorvoFen.Main.CumulatedComponentsUpgrader {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class ShopFolderInfoSingleFileInfo {
        
        private string fileNameField;
        
        private string relativeFolderPathField;
        
        private long fileSizeField;
        
        private System.DateTime fileLastModifiedField;
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public string RelativeFolderPath {
            get {
                return this.relativeFolderPathField;
            }
            set {
                this.relativeFolderPathField = value;
            }
        }
        
        public long FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        public System.DateTime FileLastModified {
            get {
                return this.fileLastModifiedField;
            }
            set {
                this.fileLastModifiedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlinePackagingShopLibrarySingleFolderInfo {
        
        private string packagingGenericFolderIDField;
        
        private string relativeContentFolderNameField;
        
        private string haveVersionNumberField;
        
        private ShopFolderInfoSingleFileInfo[] fileInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public string PackagingGenericFolderID {
            get {
                return this.packagingGenericFolderIDField;
            }
            set {
                this.packagingGenericFolderIDField = value;
            }
        }
        
        public string RelativeContentFolderName {
            get {
                return this.relativeContentFolderNameField;
            }
            set {
                this.relativeContentFolderNameField = value;
            }
        }
        
        public string HaveVersionNumber {
            get {
                return this.haveVersionNumberField;
            }
            set {
                this.haveVersionNumberField = value;
            }
        }
        
        public ShopFolderInfoSingleFileInfo[] FileInfos {
            get {
                return this.fileInfosField;
            }
            set {
                this.fileInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlinePackagingShopLibraryDownloadInformation {
        
        private bool ignoreField;
        
        private bool onlyCheckForExistNoDownloadField;
        
        private bool wantSingleElementOnlyField;
        
        private bool dontAddNewElementsField;
        
        private bool downloadNewElementsMinimalOnlyField;
        
        private OnlinePackagingShopLibrarySingleFolderInfo[] packagingFolderInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public bool Ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }
        
        public bool WantSingleElementOnly {
            get {
                return this.wantSingleElementOnlyField;
            }
            set {
                this.wantSingleElementOnlyField = value;
            }
        }
        
        public bool DontAddNewElements {
            get {
                return this.dontAddNewElementsField;
            }
            set {
                this.dontAddNewElementsField = value;
            }
        }
        
        public bool DownloadNewElementsMinimalOnly {
            get {
                return this.downloadNewElementsMinimalOnlyField;
            }
            set {
                this.downloadNewElementsMinimalOnlyField = value;
            }
        }
        
        public OnlinePackagingShopLibrarySingleFolderInfo[] PackagingFolderInfos {
            get {
                return this.packagingFolderInfosField;
            }
            set {
                this.packagingFolderInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineArticleGroupLibrarySingleArticleGroupInfo {
        
        private string articleGroupIDField;
        
        private string articleGroupFolderNameField;
        
        private string haveArticleGroupVersionNumberField;
        
        private bool isIncompleteField;
        
        private bool useOnlyWhileCheckingForNewArticleGroupsField;
        
        private InfoValue[] additionalInfosField;
        
        public string ArticleGroupID {
            get {
                return this.articleGroupIDField;
            }
            set {
                this.articleGroupIDField = value;
            }
        }
        
        public string ArticleGroupFolderName {
            get {
                return this.articleGroupFolderNameField;
            }
            set {
                this.articleGroupFolderNameField = value;
            }
        }
        
        public string HaveArticleGroupVersionNumber {
            get {
                return this.haveArticleGroupVersionNumberField;
            }
            set {
                this.haveArticleGroupVersionNumberField = value;
            }
        }
        
        public bool IsIncomplete {
            get {
                return this.isIncompleteField;
            }
            set {
                this.isIncompleteField = value;
            }
        }
        
        public bool UseOnlyWhileCheckingForNewArticleGroups {
            get {
                return this.useOnlyWhileCheckingForNewArticleGroupsField;
            }
            set {
                this.useOnlyWhileCheckingForNewArticleGroupsField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlineArticleGroupLibraryDownloadLayoutInformation {
        
        private bool ignoreField;
        
        private bool onlyCheckForExistNoDownloadField;
        
        private bool wantSingleElementOnlyField;
        
        private bool dontAddNewElementsField;
        
        private bool downloadNewElementsMinimalOnlyField;
        
        private OnlineArticleGroupLibrarySingleArticleGroupInfo[] articleGroupInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public bool Ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }
        
        public bool WantSingleElementOnly {
            get {
                return this.wantSingleElementOnlyField;
            }
            set {
                this.wantSingleElementOnlyField = value;
            }
        }
        
        public bool DontAddNewElements {
            get {
                return this.dontAddNewElementsField;
            }
            set {
                this.dontAddNewElementsField = value;
            }
        }
        
        public bool DownloadNewElementsMinimalOnly {
            get {
                return this.downloadNewElementsMinimalOnlyField;
            }
            set {
                this.downloadNewElementsMinimalOnlyField = value;
            }
        }
        
        public OnlineArticleGroupLibrarySingleArticleGroupInfo[] ArticleGroupInfos {
            get {
                return this.articleGroupInfosField;
            }
            set {
                this.articleGroupInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineBranchLibrarySingleBranchInfo {
        
        private string branchIDField;
        
        private string branchFileNameField;
        
        private string haveBranchVersionNumberField;
        
        private bool useOnlyWhileCheckingForNewBranchesField;
        
        private InfoValue[] additionalInfosField;
        
        public string BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
            }
        }
        
        public string BranchFileName {
            get {
                return this.branchFileNameField;
            }
            set {
                this.branchFileNameField = value;
            }
        }
        
        public string HaveBranchVersionNumber {
            get {
                return this.haveBranchVersionNumberField;
            }
            set {
                this.haveBranchVersionNumberField = value;
            }
        }
        
        public bool UseOnlyWhileCheckingForNewBranches {
            get {
                return this.useOnlyWhileCheckingForNewBranchesField;
            }
            set {
                this.useOnlyWhileCheckingForNewBranchesField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlineBranchLibraryDownloadLayoutInformation {
        
        private bool ignoreField;
        
        private bool onlyCheckForExistNoDownloadField;
        
        private bool wantSingleElementOnlyField;
        
        private bool dontAddNewElementsField;
        
        private bool downloadNewElementsMinimalOnlyField;
        
        private OnlineBranchLibrarySingleBranchInfo[] branchInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public bool Ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }
        
        public bool WantSingleElementOnly {
            get {
                return this.wantSingleElementOnlyField;
            }
            set {
                this.wantSingleElementOnlyField = value;
            }
        }
        
        public bool DontAddNewElements {
            get {
                return this.dontAddNewElementsField;
            }
            set {
                this.dontAddNewElementsField = value;
            }
        }
        
        public bool DownloadNewElementsMinimalOnly {
            get {
                return this.downloadNewElementsMinimalOnlyField;
            }
            set {
                this.downloadNewElementsMinimalOnlyField = value;
            }
        }
        
        public OnlineBranchLibrarySingleBranchInfo[] BranchInfos {
            get {
                return this.branchInfosField;
            }
            set {
                this.branchInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineProjectTemplateLibrarySingleProjectTemplateInfo {
        
        private string projectTemplateIDField;
        
        private string projectTemplateFolderNameField;
        
        private string haveProjectTemplateVersionNumberField;
        
        private bool isIncompleteField;
        
        private bool useOnlyWhileCheckingForNewProjectTemplatesField;
        
        private InfoValue[] additionalInfosField;
        
        public string ProjectTemplateID {
            get {
                return this.projectTemplateIDField;
            }
            set {
                this.projectTemplateIDField = value;
            }
        }
        
        public string ProjectTemplateFolderName {
            get {
                return this.projectTemplateFolderNameField;
            }
            set {
                this.projectTemplateFolderNameField = value;
            }
        }
        
        public string HaveProjectTemplateVersionNumber {
            get {
                return this.haveProjectTemplateVersionNumberField;
            }
            set {
                this.haveProjectTemplateVersionNumberField = value;
            }
        }
        
        public bool IsIncomplete {
            get {
                return this.isIncompleteField;
            }
            set {
                this.isIncompleteField = value;
            }
        }
        
        public bool UseOnlyWhileCheckingForNewProjectTemplates {
            get {
                return this.useOnlyWhileCheckingForNewProjectTemplatesField;
            }
            set {
                this.useOnlyWhileCheckingForNewProjectTemplatesField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlineProjectTemplateLibraryDownloadProjectTemplateInformation {
        
        private bool ignoreField;
        
        private bool onlyCheckForExistNoDownloadField;
        
        private bool wantSingleElementOnlyField;
        
        private bool dontAddNewElementsField;
        
        private bool downloadNewElementsMinimalOnlyField;
        
        private OnlineProjectTemplateLibrarySingleProjectTemplateInfo[] projectTemplateInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public bool Ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }
        
        public bool WantSingleElementOnly {
            get {
                return this.wantSingleElementOnlyField;
            }
            set {
                this.wantSingleElementOnlyField = value;
            }
        }
        
        public bool DontAddNewElements {
            get {
                return this.dontAddNewElementsField;
            }
            set {
                this.dontAddNewElementsField = value;
            }
        }
        
        public bool DownloadNewElementsMinimalOnly {
            get {
                return this.downloadNewElementsMinimalOnlyField;
            }
            set {
                this.downloadNewElementsMinimalOnlyField = value;
            }
        }
        
        public OnlineProjectTemplateLibrarySingleProjectTemplateInfo[] ProjectTemplateInfos {
            get {
                return this.projectTemplateInfosField;
            }
            set {
                this.projectTemplateInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineLayoutLibrarySingleLayoutInfo {
        
        private string layoutIDField;
        
        private string layoutFolderNameField;
        
        private string haveLayoutVersionNumberField;
        
        private bool isIncompleteField;
        
        private bool useOnlyWhileCheckingForNewLayoutsField;
        
        private InfoValue[] additionalInfosField;
        
        public string LayoutID {
            get {
                return this.layoutIDField;
            }
            set {
                this.layoutIDField = value;
            }
        }
        
        public string LayoutFolderName {
            get {
                return this.layoutFolderNameField;
            }
            set {
                this.layoutFolderNameField = value;
            }
        }
        
        public string HaveLayoutVersionNumber {
            get {
                return this.haveLayoutVersionNumberField;
            }
            set {
                this.haveLayoutVersionNumberField = value;
            }
        }
        
        public bool IsIncomplete {
            get {
                return this.isIncompleteField;
            }
            set {
                this.isIncompleteField = value;
            }
        }
        
        public bool UseOnlyWhileCheckingForNewLayouts {
            get {
                return this.useOnlyWhileCheckingForNewLayoutsField;
            }
            set {
                this.useOnlyWhileCheckingForNewLayoutsField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlineLayoutLibraryDownloadLayoutInformation {
        
        private bool ignoreField;
        
        private bool onlyCheckForExistNoDownloadField;
        
        private bool wantSingleElementOnlyField;
        
        private bool dontAddNewElementsField;
        
        private bool downloadNewElementsMinimalOnlyField;
        
        private OnlineLayoutLibrarySingleLayoutInfo[] layoutInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public bool Ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }
        
        public bool WantSingleElementOnly {
            get {
                return this.wantSingleElementOnlyField;
            }
            set {
                this.wantSingleElementOnlyField = value;
            }
        }
        
        public bool DontAddNewElements {
            get {
                return this.dontAddNewElementsField;
            }
            set {
                this.dontAddNewElementsField = value;
            }
        }
        
        public bool DownloadNewElementsMinimalOnly {
            get {
                return this.downloadNewElementsMinimalOnlyField;
            }
            set {
                this.downloadNewElementsMinimalOnlyField = value;
            }
        }
        
        public OnlineLayoutLibrarySingleLayoutInfo[] LayoutInfos {
            get {
                return this.layoutInfosField;
            }
            set {
                this.layoutInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineWidgetLibrarySingleWidgetInfo {
        
        private string widgetIDField;
        
        private string widgetFolderNameField;
        
        private string haveWidgetVersionNumberField;
        
        private bool isIncompleteField;
        
        private InfoValue[] additionalInfosField;
        
        public string WidgetID {
            get {
                return this.widgetIDField;
            }
            set {
                this.widgetIDField = value;
            }
        }
        
        public string WidgetFolderName {
            get {
                return this.widgetFolderNameField;
            }
            set {
                this.widgetFolderNameField = value;
            }
        }
        
        public string HaveWidgetVersionNumber {
            get {
                return this.haveWidgetVersionNumberField;
            }
            set {
                this.haveWidgetVersionNumberField = value;
            }
        }
        
        public bool IsIncomplete {
            get {
                return this.isIncompleteField;
            }
            set {
                this.isIncompleteField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlineWidgetLibraryDownloadWidgetInformation {
        
        private bool ignoreField;
        
        private bool onlyCheckForExistNoDownloadField;
        
        private bool wantSingleElementOnlyField;
        
        private bool dontAddNewElementsField;
        
        private bool downloadNewElementsMinimalOnlyField;
        
        private OnlineWidgetLibrarySingleWidgetInfo[] widgetInfosField;
        
        private InfoValue[] additionalInfosField;
        
        public bool Ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }

        public bool WantSingleElementOnly {
            get {
                return this.wantSingleElementOnlyField;
            }
            set {
                this.wantSingleElementOnlyField = value;
            }
        }
        
        public bool DontAddNewElements {
            get {
                return this.dontAddNewElementsField;
            }
            set {
                this.dontAddNewElementsField = value;
            }
        }
        
        public bool DownloadNewElementsMinimalOnly {
            get {
                return this.downloadNewElementsMinimalOnlyField;
            }
            set {
                this.downloadNewElementsMinimalOnlyField = value;
            }
        }
        
        public OnlineWidgetLibrarySingleWidgetInfo[] WidgetInfos {
            get {
                return this.widgetInfosField;
            }
            set {
                this.widgetInfosField = value;
            }
        }
        
        public InfoValue[] AdditionalInfos {
            get {
                return this.additionalInfosField;
            }
            set {
                this.additionalInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CheckDownloadUpdatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckDownloadUpdatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CumulatedComponentsUpdateCheckResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CumulatedComponentsUpdateCheckResult)(this.results[0]));
            }
        }
    }
}
