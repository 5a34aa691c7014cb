/*
 * Hosts the project editing view for the single ProjectManager passed to the constructor: a
 * toolbar, an element outliner tree, a graph explorer tree and a scrollable graph viewer. The
 * constructor binds the viewer to the manager's graph, fills the image lists whose indices the
 * tree handlers rely on, populates the outliner and computes the resource bar. Toolbar clicks
 * forward to the manager, its WindowManager or its AdminModel, and explorer selections are passed
 * to WindowManager. UpdateResources recounts used graph nodes against RTU limits after graph
 * changes, drags, new projects and loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BraroVan.GraphModel;
using BraroVan.GraphViewer;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Blocks;

namespace BraroVan.Panels
{
  public partial class ProjectSealForm : Form
  {
    public bool IsDocked = true;
    /// <summary>
    /// Set once in the constructor; supplies the graph, the models, the window manager and the RTU
    /// limits used throughout the form.
    /// </summary>
    private ProjectManager _projectMngr;

    /// <summary>
    /// One entry of the resource bar: Max is the RTU limit, Short labels the bar text, Long labels
    /// the tooltip, and Last suppresses the trailing ", " separator.
    /// </summary>
    private struct ResourceElement
    {
      public int Max;
      public string Short;
      public string Long;
      public bool Last;
    }

    /// <summary>
    /// Rebuilt on every UpdateResources call, so it always reflects the current RtuModel limits.
    /// </summary>
    private Dictionary<string, ResourceElement> Resources;
    
    public ProjectSealForm(ProjectManager project)
    {
      // Must run first, because every control referenced below is created inside it.
      InitializeComponent();
      _projectMngr = project;

      // The viewer sits inside the scroll control in the designer layout, and is given that
      // control here before being bound to the graph.
      viewerGraphControlPanel.SetScrollPanel(viewerGraphScollControl);
      viewerGraphControlPanel.BindToGraph(_projectMngr.Graph);
      // Any element change in the viewer triggers a resource recount.
      viewerGraphControlPanel.ElementChanged += GraphChanged;

      // Add order fixes the indices: GraphIcon is index 0, which the explorer expand and collapse
      // handlers assign to untagged nodes.
      imageListTreeView.Images.Add(Properties.Resources.GraphIcon);
      imageListTreeView.Images.Add(Properties.Resources.FolderCloseIcon);
      imageListTreeView.Images.Add(Properties.Resources.FolderOpenIcon);
      imageListTreeView.Images.Add(Properties.Resources.ElementIcon);
      imageListTreeView.Images.Add(Properties.Resources.ElementSelectedIcon);
      
      // Index 0 is the closed folder and index 1 the open folder, matching the outliner collapse
      // (0) and expand (1) handlers.
      imageListTreeViewOutliner.Images.Add(Properties.Resources.FolderCloseIcon);
      imageListTreeViewOutliner.Images.Add(Properties.Resources.FolderOpenIcon);
      imageListTreeViewOutliner.Images.Add(Properties.Resources.ElementAddIcon);
      imageListTreeViewOutliner.Images.Add(Properties.Resources.ElementDisabledIcon);
      
      // Images are added under string keys, and this keyed list is handed to the shelf model
      // together with the tool strip in PopulateShelf.
      imageListShelf.Images.Add("IMG.CFG.SYS", Properties.Resources.ShelfSysIcon);
      imageListShelf.Images.Add("IMG.CFG.AIN", Properties.Resources.ShelfAinIcon);
      imageListShelf.Images.Add("IMG.CFG.DIN", Properties.Resources.ShelfDinIcon);
      imageListShelf.Images.Add("IMG.CFG.DOUT", Properties.Resources.ShelfDoutIcon);
      imageListShelf.Images.Add("IMG.CFG.LOG", Properties.Resources.ShelfLogIcon);
      imageListShelf.Images.Add("IMG.CFG.MBUS", Properties.Resources.ShelfBusIcon);
      imageListShelf.Images.Add("IMG.CFG.APP", Properties.Resources.ShelfApplicationIcon);
      imageListShelf.Images.Add("GRP.CFG.AIN", Properties.Resources.ShelfAinGroupIcon);
      imageListShelf.Images.Add("GRP.CFG.DIN", Properties.Resources.ShelfDinGroupIcon);
      imageListShelf.Images.Add("GRP.CFG.DOUT", Properties.Resources.ShelfDoutGroupIcon);
      
      _projectMngr.ElementOutlinerModel.PopulateTreeView(treeViewElementOutliner);

      // Gives the resource bar its initial text before any graph change happens.
      UpdateResources();
    }

    private void splitContainerViewer_Panel2_Paint(object sender, PaintEventArgs e)
    {

    }

    /// <summary>
    /// The constructor does not call this, so the configuration shelf stays unfilled until a caller
    /// invokes it.
    /// </summary>
    public void PopulateShelf()
    {
      _projectMngr.ConfigShelfModel.PopulateShelf(toolStripConfigShelf, imageListShelf);
    }

    /// <summary>
    /// Build-and-send and test both start disabled in the designer and only become usable once a
    /// caller passes true here.
    /// </summary>
    public void UpdateMenuRTUState(bool status)
    {
      toolStripButtonGenerateSend.Enabled = status;
      toolStripButtonTest.Enabled = status;
    }

    public void UpdateMenuCloudState(bool status)
    {
      toolStripButtonCloud.Enabled = status;
    }

    public void AddLayoutUpdateHandler(ViewerGraphLayoutUpdateEventHandler handler)
    {
      // A null handler is ignored instead of being subscribed.
      if (handler != null)
      {
        viewerGraphControlPanel.LayoutUpdateEvent += handler;
      }
    }

    public void RemoveLayoutUpdateHandler(ViewerGraphLayoutUpdateEventHandler handler)
    {
      if (handler != null)
      {
        viewerGraphControlPanel.LayoutUpdateEvent -= handler;
      }
    }

    public void AddSelectUpdateHandler(ViewerGraphSelectUpdateEventHandler handler)
    {
      if (handler != null)
      {
        viewerGraphControlPanel.SelectUpdateEvent += handler;
      }
    }

    public void RemoveSelectUpdateHandler(ViewerGraphSelectUpdateEventHandler handler)
    {
      if (handler != null)
      {
        viewerGraphControlPanel.SelectUpdateEvent -= handler;
      }
    }

    public void BindToGraph(Graph graph)
    {
      viewerGraphControlPanel.BindToGraph(graph);
    }

    public void UpdateGraph()
    {
      viewerGraphControlPanel.UpdateGraph();
    }

    public void LookAtGraphNode(GraphNode node)
    {
      // Nodes with no viewer control are silently ignored, as in SelectGraphNode.
      if ((node != null) && (node.ViewerControl != null))
      {
        viewerGraphControlPanel.LookAtElement(node.ViewerControl);
      }
    }

    public void SelectGraphNode(GraphNode node)
    {
      if ((node != null) && (node.ViewerControl != null))
      {
        viewerGraphControlPanel.SelectElement(node.ViewerControl);
      }
    }

    public GraphNode GetSelectedGraphNode()
    {
      return viewerGraphControlPanel.GetSelectGraphNode();
    }
    
    public void ShowEditForm()
    {
      viewerGraphControlPanel.ShowEditForm();
    }
    /// <summary>
    /// Rebuilds the explorer from scratch; BeginUpdate and EndUpdate suppress redraws during clear,
    /// add and sort, and if the graph returns no root node the tree stays empty.
    /// </summary>
    public void UpdateGraphExplorerLayout()
    {
      treeViewGraphExplorer.BeginUpdate();

      treeViewGraphExplorer.Nodes.Clear();
      TreeNode projToReplace = _projectMngr.Graph.GetExplorerTreeNode();
      if (projToReplace != null)
      {
        treeViewGraphExplorer.Nodes.Add(projToReplace);
      }
      treeViewGraphExplorer.Sort();

      treeViewGraphExplorer.EndUpdate();
      treeViewGraphExplorer.ExpandAll();
    }

    public void SelectElement(TreeNode node)
    {
      // Assigning SelectedNode raises AfterSelect, which moves the viewer; skipping the already
      // selected node avoids refocusing and redundant work.
      if (node != treeViewGraphExplorer.SelectedNode)
      {
        treeViewGraphExplorer.SelectedNode = node;
        treeViewGraphExplorer.Focus();
      }
    }

    private void treeViewGraphExplorer_AfterSelect(object sender, TreeViewEventArgs e)
    {
      TreeView view = (TreeView)sender;

      // Untagged nodes such as folders do nothing; a tagged node is expected to hold a GraphNode,
      // and the cast throws for any other tag type.
      if ((e.Node != null) && (e.Node.Tag != null))
      {
        GraphNode node = (GraphNode)e.Node.Tag;

        if (node != null)
        {
          _projectMngr.WindowManager.LookAtGraphNode(node);
          _projectMngr.WindowManager.SelectGraphNode(node);
        }
      }
    }

    /// <summary>
    /// This and the collapse handler both set index 0 (GraphIcon) on untagged nodes, so explorer
    /// folders keep the same icon whether open or closed.
    /// </summary>
    private void treeViewGraphExplorer_AfterExpand(object sender, TreeViewEventArgs e)
    {
      if ((e.Node != null) && (e.Node.Tag == null))
      {
        e.Node.SelectedImageIndex = 0;
        e.Node.ImageIndex = 0;
      }
    }

    private void treeViewGraphExplorer_AfterCollapse(object sender, TreeViewEventArgs e)
    {
      if ((e.Node != null) && (e.Node.Tag == null))
      {
        e.Node.SelectedImageIndex = 0;
        e.Node.ImageIndex = 0;
      }
    }

    /// <summary>
    /// Only left-button drags of tagged nodes whose Element allows instantiation start a drag, and
    /// the Element object itself is the copied data.
    /// </summary>
    private void treeViewElementOutliner_ItemDrag(object sender, ItemDragEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        TreeNode node = (TreeNode)e.Item;
        if (node.Tag != null)
        {
          Element element = (Element)node.Tag;
          if (element.IsIstantiationEnabled)
          {
            // DoDragDrop blocks until the drop completes, so the recount on the next line runs
            // after the drop has been handled.
            DoDragDrop(element, DragDropEffects.Copy);
            UpdateResources();
          }
        }
      }
    }

    /// <summary>
    /// Public entry point so other windows can ask for a resource recount.
    /// </summary>
    public void ResourceStatUpdate()
    {
      UpdateResources();
    }

    /// <summary>
    /// Builds the resource bar text and tooltip: for example, 3 event controls used with
    /// MaxEventControls 10 give "3/10 EC, " in the bar and "EVENT CONTROLS: 3 of 10 (EC)" in the
    /// tooltip, while the TRG entry, marked Last, adds no trailing ", ".
    /// </summary>
    private void UpdateResources()
    {
      // Keys are the node type names passed to GetNodeCountByType. Max values are read from
      // RtuModel on each update, so a later change of RTU model is reflected.
      Resources = new Dictionary<string, ResourceElement>
      {
        { "ElementEventControlCreator", new ResourceElement { Long = "EVENT CONTROLS", Short = "EC", Max = _projectMngr.RtuModel.MaxEventControls, Last = false } },
        { "ElementProcessControlCreator", new ResourceElement { Long = "FUNCTIONS", Short = "FUNC", Max = _projectMngr.RtuModel.MaxProcessControls, Last = false} },
        { "ElementEventMessageCreator", new ResourceElement { Long = "MESSAGES", Short = "MSG", Max = _projectMngr.RtuModel.MaxEventMessages, Last = false } },
        { "ElementCalendarControlCreator", new ResourceElement { Long = "CALENDARS" , Short = "CAL", Max = _projectMngr.RtuModel.MaxRtcCalendars, Last = false } },
        { "ElementTimerControlCreator", new ResourceElement { Long = "TIMERS", Short = "TMS", Max = _projectMngr.RtuModel.MaxRtcTimers, Last = false } },
        { "ElementTriggerControlCreator", new ResourceElement { Long = "TRIGGERS", Short = "TRG", Max = _projectMngr.RtuModel.MaxRtcTriggers , Last = true } }
      };

      if (_projectMngr.IsEasyProject)
      {
        // Easy projects clear both the bar text and the tooltip instead of showing counts.
        _projectMngr.WindowManager.UpdateResourceBar("", "");
      }
      else // not easy
      { 
        string usedStr = "";
        string tooltipStr = "";
        
        foreach (var key in Resources.Keys)
        {
          int used = _projectMngr.Graph.GetNodeCountByType(key);
          // The separator is appended to the format string itself, so it is a literal suffix, not
          // a format argument.
          usedStr += string.Format("{0}/{1} {2}" + ((Resources[key].Last) ? ("") : (", ")), used, Resources[key].Max, Resources[key].Short);
          tooltipStr += string.Format("{2}: {0} of {1} ({3}) \r\n", used, Resources[key].Max, Resources[key].Long, Resources[key].Short);
        }
         
        _projectMngr.WindowManager.UpdateResourceBar(string.Format("RESOURCES: {0}        ", usedStr), tooltipStr + "\r\nResources Used by this program");
      }
    }

    private void GraphChanged(object sender, EventArgs e)
    {
      UpdateResources();
    }

    /// <summary>
    /// Outliner folders switch to the open icon (1) on expand and back to the closed icon (0) on
    /// collapse.
    /// </summary>
    private void treeViewElementOutliner_AfterExpand(object sender, TreeViewEventArgs e)
    {
      if ((e.Node != null) && (e.Node.Tag == null))
      {
        e.Node.SelectedImageIndex = 1;
        e.Node.ImageIndex = 1;
      }
    }

    private void treeViewElementOutliner_AfterCollapse(object sender, TreeViewEventArgs e)
    {
      if ((e.Node != null) && (e.Node.Tag == null))
      {
        e.Node.SelectedImageIndex = 0;
        e.Node.ImageIndex = 0;
      }
    }

    private void treeViewElementOutliner_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      if ((e.Node != null) && (e.Node.Tag != null))
      {
        Element element = (Element)e.Node.Tag;

        // Elements whose instantiation is disabled cannot be selected, matching the drag handler,
        // which also refuses them.
        if (!element.IsIstantiationEnabled)
        {
          e.Cancel = true;
        }
      }
    }

    private void toolStripButtonNewProject_Click(object sender, EventArgs e)
    {
      _projectMngr.NewProject();
      // Recounts so the resource bar reflects the project the manager now holds; LoadProject does
      // the same.
      UpdateResources();
    }

    private void toolStripButtonLoadProject_Click(object sender, EventArgs e)
    {
      _projectMngr.LoadProject();
      UpdateResources();
    }

    private void toolStripButtonUsers_Click(object sender, EventArgs e)
    {
      _projectMngr.WindowManager.ShowUserListForm(_projectMngr);
    }

    private void toolStripButtonUndo_Click(object sender, EventArgs e)
    {
      _projectMngr.UndoCommand();
    }

    private void toolStripButtonRedo_Click(object sender, EventArgs e)
    {
      _projectMngr.RedoCommand();
    }

    private void toolStripButtonTest_Click(object sender, EventArgs e)
    {
      _projectMngr.WindowManager.ShowTestForm(_projectMngr);
    }

    private void toolStripButtonUserProfiles_Click(object sender, EventArgs e)
    {
      _projectMngr.WindowManager.ShowUserProfileListForm(_projectMngr);
    }

    private void toolStripButtonUserGroups_Click(object sender, EventArgs e)
    {
      _projectMngr.WindowManager.ShowUserGroupListForm(_projectMngr);
    }

    private void toolStripButtonGsm_Click(object sender, EventArgs e)
    {
      _projectMngr.AdminModel.Gsm.Data.ShowEditForm();

    }

    private void toolStripButtonEth_Click(object sender, EventArgs e)
    {
      _projectMngr.AdminModel.Eth.Data.ShowEditForm();

    }
    
    private void toolStripButtonRtc_Click(object sender, EventArgs e)
    {
      _projectMngr.AdminModel.Rtc.Data.ShowEditForm();

    }

    private void toolStripButtonCloud_Click(object sender, EventArgs e)
    {
      _projectMngr.AdminModel.Cloud.Data.ShowEditForm();

    }


    private void toolStripButtonConnect_Click(object sender, EventArgs e)
    {
      _projectMngr.OpenConnectionToDevice();
    }

    private void toolStripButtonGenerateSend_Click(object sender, EventArgs e)
    {
      _projectMngr.BuildAndSend();
    }

    private void toolStripButtonSaveProject_Click(object sender, EventArgs e)
    {
      _projectMngr.Save();
    }

    private void ProjectSealForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The close is cancelled unless the form is maximized or the MDI parent is closing, e.g.
      // closing in Normal state is refused while closing when maximized goes through.
      e.Cancel = ((WindowState != FormWindowState.Maximized) && (e.CloseReason != CloseReason.MdiFormClosing));
    }

    private void buttonMinimize_Click(object sender, EventArgs e)
    {
      // Restoring to Normal raises Resize, which hides this button again.
      WindowState = FormWindowState.Normal;
    }

    private void ProjectSealForm_Resize(object sender, EventArgs e)
    {
      // The button is shown only while the form is maximized.
      buttonMinimize.Visible = (WindowState == FormWindowState.Maximized);
    }
    

    private void toolStripHelp_Click(object sender, EventArgs e)
    {
      // With no help file path set, the button does nothing.
      if (_projectMngr.HelpFilePath != null)
      {
        Help.ShowHelp(this, _projectMngr.HelpFilePath, HelpNavigator.TableOfContents);
      }
    }
  }
}
