using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;

/// <summary>
/// Extended treeList for main page. Has colorization features...
/// </summary>
public class MyMainFormTreeList : 
    Skinning.CustomTreeList.Normal.MyTreeList
{
    private System.ComponentModel.IContainer components;

    public MyMainFormTreeList()
    {
        InitializeComponent();
    }

    public MyMainFormTreeList(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    /// <summary>
    /// Create a painter object that draws a tree-view's UI elements.
    /// </summary>
    /// <returns>TreeListPainter</returns>
    protected override DevExpress.XtraTreeList.Painter.TreeListPainter CreatePainter()
    {
        if (!DesignModeHelper.IsDesignMode) return new MyMainFormTreeListPainter();
        return base.CreatePainter();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Container

    /// <summary>
    /// Initialize necessary stuff..
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    #endregion
}
