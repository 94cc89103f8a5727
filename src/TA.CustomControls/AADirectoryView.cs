/*
 * A tree view that shows the folder structure under DefaultDirectory. FillTreeView builds the
 * whole tree in one recursive pass, with each node's Name set to the folder path, and then prunes
 * first-level folders listed in RemoveNodesPath. The control also draws its own highlight. It
 * paints a node light grey before it is selected, restores the previous node's colours afterwards,
 * and paints the current node grey again when focus leaves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using System.Resources;
using System.ComponentModel;

namespace TA.CustomControls
{
    public class AADirectoryView : TreeView
    {
        #region Local Variables
        private IContainer components;
        private ImageList treeViewIcons;
        private string m_DefaultDirectory;
        /// <summary>
        /// Each entry is compared with a node's FullPath, not with a file-system path.
        /// </summary>
        private List<string> m_RemoveNodesPath;

        //Variables to maintain backcolor...
        private TreeNode selectedNode = null;
        #endregion

        #region Shutdown
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region IntializeComponent
        /// <summary>
        /// Loads a two-image list from the control's resources and sets the control's font and line
        /// colour; index 0 and index 1 are the icons used by the tree nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AADirectoryView));
            this.treeViewIcons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewIcons
            // 
            this.treeViewIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("\\Bitmaps\\Icons16X16.bmp")));
            this.treeViewIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewIcons.Images.SetKeyName(0, "folder-16.ico");
            this.treeViewIcons.Images.SetKeyName(1, "folder_16_open.ico");
            // 
            // AADirectoryView
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LineColor = Color.Black;
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// This properties is used to default show directory...
        /// </summary>
        /// 
        [Category("Testing Anywhere Properties")]
        [Description("Set Default directory path..")]
        public String DefaultDirectory
        {
            get
            {
                return m_DefaultDirectory;
            }
            set
            {
                m_DefaultDirectory = value;
            }
        }

        /// <summary>
        /// Specify the list of nodes to be excluded from the tree view. 
        /// All these nodes will not be displayed in the tree view...
        /// </summary>
        public List<String> RemoveNodesPath
        {
            // Because FullPath joins node Text values, a DefaultDirectory of C:\Data with a
            // subfolder Temp needs the entry "Data\Temp", not "C:\Data\Temp". A null list makes
            // RemoveNodes throw, and its catch silently ignores the error.
            get
            {
                return m_RemoveNodesPath;
            }
            set
            {
                m_RemoveNodesPath = value;
            }
        }
        #endregion

        #region Functions
        //Fill TreeView with directories
        public void FillTreeView()
        {
            // A null or empty default directory leaves the current nodes untouched. Removal runs
            // only after the tree has been rebuilt, because it reads the new first-level nodes.
            if (string.IsNullOrEmpty(DefaultDirectory) == false)
            {
                DisplayTreeView(m_DefaultDirectory);
                RemoveNodes();
            }
        }

        //Get directory structure from location "Source"
        private void DisplayTreeView(String source)
        {
            // Clears any earlier tree, so each call replaces the tree instead of adding a second
            // root.
            Nodes.Clear();
            this.ImageList = treeViewIcons;

            // The root's folders are listed without a guard, so a missing or unreadable root lets
            // the exception reach the caller of FillTreeView.
            DirectoryInfo info = new DirectoryInfo(source);
            TreeNode rootNode = CompleteTree(info);
            // Overwrites the Name set in CompleteTree with the path exactly as given, which may
            // differ from DirectoryInfo.FullName in form.
            rootNode.Name = source;
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = 0;
            rootNode.Expand();
            this.Nodes.Add(rootNode);
        }

        /// <summary>
        /// Builds the full depth at once. Each subfolder is first probed for children, and only
        /// folders that have some are recursed into. A folder whose probe raises
        /// UnauthorizedAccessException becomes a leaf, which also keeps the recursion from listing
        /// it again.
        /// </summary>
        private static TreeNode CompleteTree(DirectoryInfo directoryInfo)
        {
            TreeNode directoryNode = new TreeNode();
            directoryNode.Name = directoryInfo.FullName;
            directoryNode.Text = directoryInfo.Name;
            directoryNode.Tag = directoryInfo.FullName;
            DirectoryInfo[] subDirectories = directoryInfo.GetDirectories();
            TreeNode node;
            for (int index = 0; index < subDirectories.Length; index++)
            {
                DirectoryInfo subDirectory = subDirectories[index];
                node = new TreeNode();
                bool hasSubDirectories = false;
                try
                {
                    hasSubDirectories = subDirectory.GetDirectories().Length > 0;
                }
                catch (UnauthorizedAccessException)
                {
                    //A folder that can't be listed is shown without its sub folders...
                }
                if (hasSubDirectories)
                {
                    node = CompleteTree(subDirectory);
                }
                else
                {
                    node.Text = subDirectory.Name;
                    node.Tag = subDirectory.FullName;
                }

                node.Name = subDirectory.FullName;
                // Child nodes use image 1 when not selected and image 0 when selected, while the
                // root uses image 0 for both.
                node.ImageIndex = 1;
                node.SelectedImageIndex = 0;
                directoryNode.Nodes.Add(node);
            }
            return directoryNode;
        }

        #region Remove Image Node
        /// <summary>
        /// Removes the moved entries below the icon folder and the icon folder itself.
        /// </summary>
        public void RemoveImageNode(int mtpcount = 0)
        {
            // Requires a built tree, since it indexes Nodes[0]. First-level nodes are walked from
            // the end so removals do not shift nodes still to be visited. Under a first-level node
            // named icon, any "[moved]" child is removed, and then the icon node itself, with both
            // names compared without regard to case.
            int nodeCount = Nodes[0].Nodes.Count;
            for (int index = nodeCount - 1; index >= 0; index--)
            {
                foreach (TreeNode subNode in Nodes[0].Nodes[index].Nodes)
                {
                    if (subNode.Text.ToLower() == "[moved]" && subNode.Parent.Text.ToLower() == "icon")
                    {
                        Nodes[0].Nodes[index].Nodes.Remove(subNode);
                    }
                }

                if (Nodes[0].Nodes[index].Text.ToUpper().Equals("ICON"))
                {
                    Nodes[0].Nodes.Remove(Nodes[0].Nodes[index]);
                }
            }
        }
        #endregion Remove Image Node

        #region Remove Nodes
        /// <summary>
        /// This function is used to remove nodes from tree view..
        /// To remove node from tree view path to remove nodes should be added to RemoveNodesPath property..
        /// </summary>
        public void RemoveNodes()
        {
            // Any exception, such as no root node before FillTreeView or a null RemoveNodesPath,
            // is swallowed, leaving the tree as it was.
            try
            {
                if (RemoveNodesPath.Count > 0)
                {
                    // Walks backwards because Remove shifts the indices of later siblings, and
                    // only direct children of the root are checked.
                    for (int index = Nodes[0].Nodes.Count - 1; index >= 0; index--)
                    {
                        if (RemoveNodesPath.Contains(Nodes[0].Nodes[index].FullPath) == true)
                        {
                            Nodes[0].Nodes[index].Remove();
                        }
                    }
                }
            }
            catch
            { }
        }
        #endregion
        #endregion

        #region Constructor
        public AADirectoryView()
        {
            // Runs first so the image list exists before FillTreeView assigns it to the tree.
            InitializeComponent();
            RemoveNodesPath = new List<string>();
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            ItemHeight = 17;
        }
        #endregion

        #region  Overrides
        /// <summary>
        /// Returns the previous node to the control's own colours and remembers the new one, which
        /// keeps the grey applied in OnBeforeSelect.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (selectedNode != null)
            {
                selectedNode.BackColor = this.BackColor;
                selectedNode.ForeColor = this.ForeColor;
            }
            selectedNode = e.Node;
            base.OnAfterSelect(e);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Paints the node about to be selected before the BeforeSelect event is raised.
            e.Node.BackColor = Color.LightGray;
            e.Node.ForeColor = Color.Black;
            base.OnBeforeSelect(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
                base.OnGotFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            // Repaints the remembered node grey on losing focus, so the current folder stays
            // marked after the control's own selection highlight is no longer drawn.
            if (selectedNode != null)
            {
                selectedNode.BackColor = Color.LightGray;
                selectedNode.ForeColor = System.Drawing.Color.Black;
            }
            base.OnLostFocus(e);
        }
        #endregion
    }
}
