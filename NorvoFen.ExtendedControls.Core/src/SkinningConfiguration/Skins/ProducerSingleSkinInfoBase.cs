/*
 * Describes one skin: its identity, whether it permits form skinning, and one appearance or
 * dimension object for each control family it styles. Subclasses fill the properties through the
 * protected setters; ProducerSkinManagerImpl builds them by calling Initialize(this) on a new
 * ProducerSingleSkinInfoLight or ProducerSingleSkinInfoDark. The base class assigns none of these
 * properties itself, so each stays null until a subclass sets it, and nothing here checks them.
 */
using System.Configuration;
using DevExpress.XtraEditors;
using EltaTor.Common;
using NorvoFen.ExtendedControls.ExternalResourcesBase;
using NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.AngleSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTabHeader;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals;
using NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.Specialized.DialogInfoBar;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;

public abstract class ProducerSingleSkinInfoBase
{
    /// <summary>
    /// This is the value ProducerSkinManagerImpl.WhichSkin reports for the active skin.
    /// </summary>
    public abstract ProducerSkinType SkinType { get; }

    public abstract string InternalName { get; }

    public abstract string InternalNameShort { get; }

    /// <summary>
    /// Lets a subclass switch form skinning off regardless of configuration.
    /// </summary>
    protected abstract bool AllowFormSkinning { get; }

    /// <summary>
    /// Both conditions must hold: with AllowFormSkinning true and the app setting
    /// "allowFormSkinning" set to false, the result is false. The ToBoolean call is given true as
    /// its fallback, and the setting is read again on every access.
    /// </summary>
    public bool WantFormSkinning => AllowFormSkinning
                                    && ConfigurationManager.AppSettings["allowFormSkinning"].ToBoolean(true);

    /// <summary>
    /// Setters are protected, so only subclasses assign these objects; readers get whatever the
    /// active skin put there, or null.
    /// </summary>
    public MyGridAppearanceInfos GridAppearanceInfos { get; protected set; }

    /// <summary>
    /// Carries the flyout border color through MyAdornerAppearanceInfos.
    /// </summary>
    public MyAdornerAppearanceInfos AdornerAppearanceInfos { get; protected set; }

    public MyBarAppearanceInfos BarAppearanceInfos { get; protected set; }

    public MyDialogElementAppearanceInfos DialogElementAppearanceInfos { get; protected set; }

    public MyHtmlBrowserAppearanceInfos HtmlBrowserAppearanceInfos { get; protected set; }

    public MyArrowImageListBoxAppearanceInfos ArrowImageListBoxAppearanceInfos { get; protected set; }

    public MyMainFormTreeListAppearanceInfos MainFormTreeListAppearanceInfos { get; protected set; }

    public MyMainFormRibbonAppearanceInfos MainFormRibbonAppearanceInfos { get; protected set; }

    public MyMainFormTabsAppearanceInfos MainFormTabsAppearanceInfos { get; protected set; }

    public MyGoogleAppearanceInfos GoogleAppearanceInfos { get; protected set; }

    public MyInDialogTabsAppearanceInfos InDialogTabsAppearanceInfos { get; protected set; }

    public MyGeneralChildTabHeaderControlAppearanceInfos GeneralChildTabHeaderControlAppearanceInfos { get; protected set; }

    public MyGeneralChildTabHeaderCoreControlAppearanceInfos GeneralChildTabHeaderCoreControlAppearanceInfos { get; protected set; }

    /// <summary>
    /// TextTabsSmallDimensions, TextTabsLargeDimensions and TextTabsImageEditingDimensions share
    /// one type; each is a separate object that a subclass fills on its own.
    /// </summary>
    public MyTextTabsDimensions TextTabsSmallDimensions { get; protected set; }

    public MyTextTabsDimensions TextTabsLargeDimensions { get; protected set; }

    public MyTextTabsDimensions TextTabsImageEditingDimensions { get; protected set; }

    public MyPageTemplatesDimensions PageTemplatesDimensions { get; protected set; }

    /// <summary>
    /// Set by the subclass like the others; the base class gives it no default.
    /// </summary>
    public MyGradientSelectionColors GradientSelectionColors { get; protected set; }

    public MyBranchListAppearanceInfo BranchListAppearanceInfo { get; protected set; }

    public MyAlbumListAppearanceInfo AlbumListAppearanceInfo { get; protected set; }

    public MyImageListAppearanceInfo ImageListAppearanceInfo { get; protected set; }

    public MyNewWebsiteWizardAppearanceInfos NewWebsiteWizardAppearanceInfos { get; protected set; }

    public MyHeaderTopSelectionAppearanceInfos HeaderTopSelectionAppearanceInfos { get; protected set; }

    public MyTopSelectionAppearanceInfos TopSelectionAppearanceInfos { get; protected set; }

    public MyWidgetSelectionAppearanceInfos WidgetSelectionAppearanceInfos { get; protected set; }

    public MyNotifyBarOverallContextInfo NotifyBarOverallContextInfo { get; protected set; }

    /// <summary>
    /// The property name and its type name differ; the type is the one from the
    /// CombinedLargeLayoutSelectionNew2.TagSelection namespace.
    /// </summary>
    public TagSelectionAppearanceInfos NewWebsiteWizard2TagSelectionAppearanceInfos { get; protected set; }

    public MyTreeViewAppearanceInfos TreeViewAppearanceInfos { get; protected set; }

    public MyAngleSelectorDimensions AngleSelectorDimensions { get; protected set; }

    /// <summary>
    /// Separate from NewWebsiteWizard2TagSelectionAppearanceInfos above; the two have different
    /// types and are assigned independently.
    /// </summary>
    public MyTagSelectionAppearanceInfos2 TagSelectionAppearanceInfos2 { get; protected set; }

    public MyBreadCrumbAppearanceInfos BreadCrumbAppearanceInfos { get; protected set; }

    public MyImageEditorAppearanceInfo ImageEditorAppearanceInfo { get; protected set; }

    public LayoutDesignerAppearanceInfos LayoutDesignerAppearanceInfos { get; protected set; }

    public MyLayoutSelectionAppearanceInfos LayoutSelectionAppearanceInfos { get; protected set; }

    /// <summary>
    /// LargeLayoutSelectionNewAppearanceInfos and LargeLayoutSelectionNew2AppearanceInfos are
    /// distinct types, each set on its own by the subclass.
    /// </summary>
    public MyLargeLayoutSelectionNewAppearanceInfos LargeLayoutSelectionNewAppearanceInfos { get; protected set; }

    public MyLargeLayoutSelectionNew2AppearanceInfos LargeLayoutSelectionNew2AppearanceInfos { get; protected set; }

    public MyTopDialogInfoBarAppearanceInfos TopDialogInfoBarAppearanceInfos { get; protected set; }

    /// <summary>
    /// Kept apart from TopDialogInfoBarAppearanceInfos, with its own type.
    /// </summary>
    public MyTopDialogSymlinkInfoBarAppearanceInfos TopDialogSymlinkInfoBarAppearanceInfos { get; protected set; }

    public MyHtmlEditorAppearanceInfos HtmlEditorAppearanceInfos { get; protected set; }

    public MyWizardAppearanceInfos WizardAppearanceInfos { get; protected set; }

    public MyPadding4AppearanceInfos Padding4AppearanceInfos { get; protected set; }

    public MyAssetManagementImagesAppearanceInfos AssetManagementImagesAppearanceInfos { get; protected set; }

    /// <summary>
    /// Unlike the settable members above, this is abstract, so every subclass must supply a
    /// DevExpress FormBorderEffect value.
    /// </summary>
    public abstract FormBorderEffect FormBorderEffect { get; }

    /// <summary>
    /// Abstract as well; each skin supplies its own ExternalSkinResourcesBase instance.
    /// </summary>
    public abstract ExternalSkinResourcesBase ExternalResources { get; }
}
