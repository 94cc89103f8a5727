/*
 * Tests AADirectoryView against a real folder tree built in a unique temporary directory. xUnit
 * creates a new instance for each test, and Dispose deletes the tree recursively. Node texts are
 * sorted ordinally, so the assertions do not depend on the order the file system returns folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace TA.CustomControls.Tests
{
    public class AADirectoryViewTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "aadirectoryview-" + Guid.NewGuid().ToString("N"));

        public AADirectoryViewTests()
        {
            foreach (string folder in new[] { "alpha", "beta/inner", "skip", "icon/[moved]", "icon/keep" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// These libc calls tie the locked-folder test to Unix-like systems.
        /// </summary>
        [DllImport("libc")]
        private static extern int chmod(string path, int mode);

        [DllImport("libc")]
        private static extern int geteuid();

        [DllImport("libc")]
        private static extern int seteuid(int euid);

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(node => node.Text).OrderBy(text => text, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void FillTreeViewListsTheSubFoldersButTheRemovedOnes()
        {
            using (var view = new AADirectoryView())
            {
                view.FillTreeView();
                // Before DefaultDirectory is set, FillTreeView adds nothing.
                Assert.Empty(view.Nodes);

                view.DefaultDirectory = root;
                // RemoveNodesPath entries are written from the root folder's own name downward,
                // joined with the view's PathSeparator.
                view.RemoveNodesPath.Add(Path.GetFileName(root) + view.PathSeparator + "skip");
                view.FillTreeView();

                TreeNode top = Assert.Single(view.Nodes.Cast<TreeNode>());
                // The single top node's Name is the full root path, while its children's texts are
                // plain folder names.
                Assert.Equal(root, top.Name);
                Assert.Equal(new[] { "alpha", "beta", "icon" }, Texts(top.Nodes));
                Assert.Equal(new[] { "inner" }, Texts(top.Nodes.Cast<TreeNode>().Single(node => node.Text == "beta").Nodes));
                Assert.Equal(2, view.ImageList.Images.Count);
                Assert.Equal(new[] { "folder-16.ico", "folder_16_open.ico" }, view.ImageList.Images.Keys.Cast<string>());
            }
        }

        [Fact]
        public void FillTreeViewShowsAFolderThatCannotBeListedWithoutSubFolders()
        {
            string locked = Path.Combine(root, "beta", "locked");
            Directory.CreateDirectory(Path.Combine(locked, "inner"));
            // Mode 0 removes every permission, so the folder cannot be listed. The finally block
            // restores octal 755, which is 493, so Dispose can delete it.
            chmod(locked, 0);
            // Root may list any folder: fill the tree as the user nobody.
            bool asRoot = geteuid() == 0;
            try
            {
                using (var view = new AADirectoryView { DefaultDirectory = root })
                {
                    // Drops the effective user to 65534 only for the fill. The finally block
                    // returns to root before the chmod, because the folder was created by root.
                    if (asRoot) seteuid(65534);
                    view.FillTreeView();

                    TreeNode beta = view.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "beta");
                    Assert.Equal(new[] { "inner", "locked" }, Texts(beta.Nodes));
                    // The locked folder is still listed under beta but gets no child nodes.
                    Assert.Empty(beta.Nodes.Cast<TreeNode>().Single(node => node.Text == "locked").Nodes);
                }
            }
            finally
            {
                if (asRoot) seteuid(0);
                chmod(locked, Convert.ToInt32("755", 8));
            }
        }

        [Fact]
        public void RemoveImageNodeRemovesTheMovedEntryAndTheIconFolder()
        {
            using (var view = new AADirectoryView { DefaultDirectory = root })
            {
                view.FillTreeView();
                TreeNode icon = view.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "icon");

                // RemoveNodesPath is empty here, so skip stays. RemoveImageNode removes the
                // [moved] entry under icon and then the icon node itself from the top level; the
                // detached icon node still holds keep.
                view.RemoveImageNode();

                Assert.Equal(new[] { "keep" }, Texts(icon.Nodes));
                Assert.Equal(new[] { "alpha", "beta", "skip" }, Texts(view.Nodes[0].Nodes));
            }
        }
    }
}
