// ReSharper disable once CheckNamespace

using Manina.Windows.Forms;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineStateMachine
{
    /// <summary>
    /// Keeps the progress state of the online image selection and holds references to the owning
    /// form and its search, category, thumbnail and loading controls. The state starts at Initial
    /// and changes only through ChangeStateTo.
    /// </summary>
    internal sealed class ImageSelectionFromOnlineStateManagmentController
    {
	    #region Members

	    public ProgressState State { get; private set; }

	    private GenericImageSelectionForm _owningForm;

	    private MyButtonEdit _searchTextEdit;
	    private MyListBoxWithoutBorderControl _categoriesListBox;
	    private ImageListView _thumbnailsListView;

	    private MyThinBorderColoredPanel _loadingPanel;
	    #endregion

	    #region Constructor

	    /// <summary>
	    /// Initializes a new instance of the ImageSelectionFromOnlineStateManagmentController class.
	    /// </summary>
	    public ImageSelectionFromOnlineStateManagmentController()
	    {
		    State = ProgressState.Initial;
	    }

	    #endregion

	    /// <summary>
	    /// Accepts any state and performs no transition check or side effect; it only replaces
	    /// State.
	    /// </summary>
	    public void ChangeStateTo(ProgressState state)
	    {
		    State = state;
	    }

	    #region Connecting

	    /// <summary>
	    /// Only stores the form and control references; it does not subscribe to events or change
	    /// the controls.
	    /// </summary>
	    public void Connect(GenericImageSelectionForm owningForm, MyButtonEdit searchTextEdit,
	                        MyListBoxWithoutBorderControl categoriesListBox, ImageListView thumbnailsListView,
	                        MyThinBorderColoredPanel loadingPanel)
	    {
		    _owningForm = owningForm;

		    _searchTextEdit = searchTextEdit;
		    _categoriesListBox = categoriesListBox;
		    _thumbnailsListView = thumbnailsListView;

		    _loadingPanel = loadingPanel;
	    }
	    #endregion
    }
}
