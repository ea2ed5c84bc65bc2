namespace NorvoFen.Main.CumulatedComponentsUpgrader {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class SafeApplicationEnvironmentInformation {
        private string netVersionField;
        private string osField;
        private string usedUILanguage3Field;
        private System.DateTime versionDateField;
        private string versionNoField;
        private string licenseKeyField;
        private string licenseNameField;
        private string pCIDField;
        private int currentCultureLCIDField;
        private int currentUICultureLCIDField;
        private bool is64BitProcessField;
        private bool is64BitOperatingSystemField;
        public string NetVersion {
            get {
                return this.netVersionField;
            }
            set {
                this.netVersionField = value;
            }
        }
        public string OS {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
            }
        }
        public string UsedUILanguage3 {
            get {
                return this.usedUILanguage3Field;
            }
            set {
                this.usedUILanguage3Field = value;
            }
        }
        public System.DateTime VersionDate {
            get {
                return this.versionDateField;
            }
            set {
                this.versionDateField = value;
            }
        }
        public string VersionNo {
            get {
                return this.versionNoField;
            }
            set {
                this.versionNoField = value;
            }
        }
        public string LicenseKey {
            get {
                return this.licenseKeyField;
            }
            set {
                this.licenseKeyField = value;
            }
        }
        public string LicenseName {
            get {
                return this.licenseNameField;
            }
            set {
                this.licenseNameField = value;
            }
        }
        public string PCID {
            get {
                return this.pCIDField;
            }
            set {
                this.pCIDField = value;
            }
        }
        public int CurrentCultureLCID {
            get {
                return this.currentCultureLCIDField;
            }
            set {
                this.currentCultureLCIDField = value;
            }
        }
        public int CurrentUICultureLCID {
            get {
                return this.currentUICultureLCIDField;
            }
            set {
                this.currentUICultureLCIDField = value;
            }
        }
        public bool Is64BitProcess {
            get {
                return this.is64BitProcessField;
            }
            set {
                this.is64BitProcessField = value;
            }
        }
        public bool Is64BitOperatingSystem {
            get {
                return this.is64BitOperatingSystemField;
            }
            set {
                this.is64BitOperatingSystemField = value;
            }
        }
    }
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlinePackagingGenericFolderLibrarySinglePackagingGenericFolderResult {
        private bool yourVersionIsUpToDateField;
        private string packagingGenericFolderIDField;
        private byte[] contentBytesField;
        private string directDownloadFromUrlField;
        private string relativeContentFolderNameField;
        private string isVersionNumberField;
        private bool deleteDestinationContentBeforeCopyingNewField;
        private InfoValue[] additionalInfosField;
        public bool YourVersionIsUpToDate {
            get {
                return this.yourVersionIsUpToDateField;
            }
            set {
                this.yourVersionIsUpToDateField = value;
            }
        }
        public string PackagingGenericFolderID {
            get {
                return this.packagingGenericFolderIDField;
            }
            set {
                this.packagingGenericFolderIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ContentBytes {
            get {
                return this.contentBytesField;
            }
            set {
                this.contentBytesField = value;
            }
        }
        public string DirectDownloadFromUrl {
            get {
                return this.directDownloadFromUrlField;
            }
            set {
                this.directDownloadFromUrlField = value;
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
        public string IsVersionNumber {
            get {
                return this.isVersionNumberField;
            }
            set {
                this.isVersionNumberField = value;
            }
        }
        public bool DeleteDestinationContentBeforeCopyingNew {
            get {
                return this.deleteDestinationContentBeforeCopyingNewField;
            }
            set {
                this.deleteDestinationContentBeforeCopyingNewField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class InfoValue {
        private string keyField;
        private string valueField;
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineArticleGroupLibrarySingleArticleGroupResult {
        private bool yourVersionIsUpToDateField;
        private bool notAllowedToSelectArticleGroupField;
        private string articleGroupIDField;
        private byte[] contentBytesField;
        private string directDownloadFromUrlField;
        private string contentFolderNameField;
        private string isVersionNumberField;
        private InfoValue[] additionalInfosField;
        public bool YourVersionIsUpToDate {
            get {
                return this.yourVersionIsUpToDateField;
            }
            set {
                this.yourVersionIsUpToDateField = value;
            }
        }
        public bool NotAllowedToSelectArticleGroup {
            get {
                return this.notAllowedToSelectArticleGroupField;
            }
            set {
                this.notAllowedToSelectArticleGroupField = value;
            }
        }
        public string ArticleGroupID {
            get {
                return this.articleGroupIDField;
            }
            set {
                this.articleGroupIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ContentBytes {
            get {
                return this.contentBytesField;
            }
            set {
                this.contentBytesField = value;
            }
        }
        public string DirectDownloadFromUrl {
            get {
                return this.directDownloadFromUrlField;
            }
            set {
                this.directDownloadFromUrlField = value;
            }
        }
        public string ContentFolderName {
            get {
                return this.contentFolderNameField;
            }
            set {
                this.contentFolderNameField = value;
            }
        }
        public string IsVersionNumber {
            get {
                return this.isVersionNumberField;
            }
            set {
                this.isVersionNumberField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineBranchLibrarySingleBranchResult {
        private bool yourVersionIsUpToDateField;
        private bool notAllowedToSelectBranchField;
        private string branchIDField;
        private byte[] contentBytesField;
        private string directDownloadFromUrlField;
        private string contentFileNameField;
        private string isVersionNumberField;
        private InfoValue[] additionalInfosField;
        public bool YourVersionIsUpToDate {
            get {
                return this.yourVersionIsUpToDateField;
            }
            set {
                this.yourVersionIsUpToDateField = value;
            }
        }
        public bool NotAllowedToSelectBranch {
            get {
                return this.notAllowedToSelectBranchField;
            }
            set {
                this.notAllowedToSelectBranchField = value;
            }
        }
        public string BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ContentBytes {
            get {
                return this.contentBytesField;
            }
            set {
                this.contentBytesField = value;
            }
        }
        public string DirectDownloadFromUrl {
            get {
                return this.directDownloadFromUrlField;
            }
            set {
                this.directDownloadFromUrlField = value;
            }
        }
        public string ContentFileName {
            get {
                return this.contentFileNameField;
            }
            set {
                this.contentFileNameField = value;
            }
        }
        public string IsVersionNumber {
            get {
                return this.isVersionNumberField;
            }
            set {
                this.isVersionNumberField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineWidgetLibrarySingleWidgetResult {
        private bool yourVersionIsUpToDateField;
        private bool notAllowedToSelectWidgetField;
        private string widgetIDField;
        private string contentFolderNameField;
        private string directDownloadFromUrlField;
        private byte[] contentBytesField;
        private string isVersionNumberField;
        private InfoValue[] additionalInfosField;
        public bool YourVersionIsUpToDate {
            get {
                return this.yourVersionIsUpToDateField;
            }
            set {
                this.yourVersionIsUpToDateField = value;
            }
        }
        public bool NotAllowedToSelectWidget {
            get {
                return this.notAllowedToSelectWidgetField;
            }
            set {
                this.notAllowedToSelectWidgetField = value;
            }
        }
        public string WidgetID {
            get {
                return this.widgetIDField;
            }
            set {
                this.widgetIDField = value;
            }
        }
        public string ContentFolderName {
            get {
                return this.contentFolderNameField;
            }
            set {
                this.contentFolderNameField = value;
            }
        }
        public string DirectDownloadFromUrl {
            get {
                return this.directDownloadFromUrlField;
            }
            set {
                this.directDownloadFromUrlField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ContentBytes {
            get {
                return this.contentBytesField;
            }
            set {
                this.contentBytesField = value;
            }
        }
        public string IsVersionNumber {
            get {
                return this.isVersionNumberField;
            }
            set {
                this.isVersionNumberField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineProjectTemplateLibrarySingleProjectTemplateResult {
        private bool yourVersionIsUpToDateField;
        private bool notAllowedToSelectProjectTemplateField;
        private string projectTemplateIDField;
        private byte[] contentBytesField;
        private string directDownloadFromUrlField;
        private string contentFolderNameField;
        private string isVersionNumberField;
        private InfoValue[] additionalInfosField;
        public bool YourVersionIsUpToDate {
            get {
                return this.yourVersionIsUpToDateField;
            }
            set {
                this.yourVersionIsUpToDateField = value;
            }
        }
        public bool NotAllowedToSelectProjectTemplate {
            get {
                return this.notAllowedToSelectProjectTemplateField;
            }
            set {
                this.notAllowedToSelectProjectTemplateField = value;
            }
        }
        public string ProjectTemplateID {
            get {
                return this.projectTemplateIDField;
            }
            set {
                this.projectTemplateIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ContentBytes {
            get {
                return this.contentBytesField;
            }
            set {
                this.contentBytesField = value;
            }
        }
        public string DirectDownloadFromUrl {
            get {
                return this.directDownloadFromUrlField;
            }
            set {
                this.directDownloadFromUrlField = value;
            }
        }
        public string ContentFolderName {
            get {
                return this.contentFolderNameField;
            }
            set {
                this.contentFolderNameField = value;
            }
        }
        public string IsVersionNumber {
            get {
                return this.isVersionNumberField;
            }
            set {
                this.isVersionNumberField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlineLayoutLibrarySingleLayoutResult {
        private bool yourVersionIsUpToDateField;
        private bool notAllowedToSelectLayoutField;
        private string layoutIDField;
        private byte[] contentBytesField;
        private string directDownloadFromUrlField;
        private string contentFolderNameField;
        private string isVersionNumberField;
        private InfoValue[] additionalInfosField;
        public bool YourVersionIsUpToDate {
            get {
                return this.yourVersionIsUpToDateField;
            }
            set {
                this.yourVersionIsUpToDateField = value;
            }
        }
        public bool NotAllowedToSelectLayout {
            get {
                return this.notAllowedToSelectLayoutField;
            }
            set {
                this.notAllowedToSelectLayoutField = value;
            }
        }
        public string LayoutID {
            get {
                return this.layoutIDField;
            }
            set {
                this.layoutIDField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] ContentBytes {
            get {
                return this.contentBytesField;
            }
            set {
                this.contentBytesField = value;
            }
        }
        public string DirectDownloadFromUrl {
            get {
                return this.directDownloadFromUrlField;
            }
            set {
                this.directDownloadFromUrlField = value;
            }
        }
        public string ContentFolderName {
            get {
                return this.contentFolderNameField;
            }
            set {
                this.contentFolderNameField = value;
            }
        }
        public string IsVersionNumber {
            get {
                return this.isVersionNumberField;
            }
            set {
                this.isVersionNumberField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class CumulatedComponentsUpdateCheckResult {
        private bool onlyCheckForExistNoDownloadField;
        private bool mustRebuildField;
        private bool needApplyLayoutField;
        private OnlineLayoutLibrarySingleLayoutResult[] layoutResultsField;
        private OnlineProjectTemplateLibrarySingleProjectTemplateResult[] projectTemplateResultsField;
        private OnlineWidgetLibrarySingleWidgetResult[] widgetResultsField;
        private OnlineBranchLibrarySingleBranchResult[] branchResultsField;
        private OnlineArticleGroupLibrarySingleArticleGroupResult[] articleGroupResultsField;
        private OnlinePackagingGenericFolderLibrarySinglePackagingGenericFolderResult[] packagingGenericFolderResultsField;
        private InfoValue[] additionalInfosField;
        public bool OnlyCheckForExistNoDownload {
            get {
                return this.onlyCheckForExistNoDownloadField;
            }
            set {
                this.onlyCheckForExistNoDownloadField = value;
            }
        }
        public bool MustRebuild {
            get {
                return this.mustRebuildField;
            }
            set {
                this.mustRebuildField = value;
            }
        }
        public bool NeedApplyLayout {
            get {
                return this.needApplyLayoutField;
            }
            set {
                this.needApplyLayoutField = value;
            }
        }
        public OnlineLayoutLibrarySingleLayoutResult[] LayoutResults {
            get {
                return this.layoutResultsField;
            }
            set {
                this.layoutResultsField = value;
            }
        }
        public OnlineProjectTemplateLibrarySingleProjectTemplateResult[] ProjectTemplateResults {
            get {
                return this.projectTemplateResultsField;
            }
            set {
                this.projectTemplateResultsField = value;
            }
        }
        public OnlineWidgetLibrarySingleWidgetResult[] WidgetResults {
            get {
                return this.widgetResultsField;
            }
            set {
                this.widgetResultsField = value;
            }
        }
        public OnlineBranchLibrarySingleBranchResult[] BranchResults {
            get {
                return this.branchResultsField;
            }
            set {
                this.branchResultsField = value;
            }
        }
        public OnlineArticleGroupLibrarySingleArticleGroupResult[] ArticleGroupResults {
            get {
                return this.articleGroupResultsField;
            }
            set {
                this.articleGroupResultsField = value;
            }
        }
        public OnlinePackagingGenericFolderLibrarySinglePackagingGenericFolderResult[] PackagingGenericFolderResults {
            get {
                return this.packagingGenericFolderResultsField;
            }
            set {
                this.packagingGenericFolderResultsField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class GenericFolderInfoSingleFileInfo {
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class OnlinePackagingGenericFolderLibrarySinglePackagingGenericFolderInfo {
        private string packagingGenericFolderIDField;
        private string relativeContentFolderNameField;
        private string haveVersionNumberField;
        private GenericFolderInfoSingleFileInfo[] fileInfosField;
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
        public GenericFolderInfoSingleFileInfo[] FileInfos {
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.example/CumulatedComponentsUpgrader")]
    public class SimpleOnlinePackagingGenericFolderLibraryDownloadLayoutInformation {
        private bool ignoreField;
        private bool onlyCheckForExistNoDownloadField;
        private bool wantSingleElementOnlyField;
        private bool dontAddNewElementsField;
        private bool downloadNewElementsMinimalOnlyField;
        private OnlinePackagingGenericFolderLibrarySinglePackagingGenericFolderInfo[] packagingGenericFolderInfosField;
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
        public OnlinePackagingGenericFolderLibrarySinglePackagingGenericFolderInfo[] PackagingGenericFolderInfos {
            get {
                return this.packagingGenericFolderInfosField;
            }
            set {
                this.packagingGenericFolderInfosField = value;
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
}
