using System;
using System.IO;
using System.Linq;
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
                Assert.Empty(view.Nodes);

                view.DefaultDirectory = root;
                view.RemoveNodesPath.Add(Path.GetFileName(root) + view.PathSeparator + "skip");
                view.FillTreeView();

                TreeNode top = Assert.Single(view.Nodes.Cast<TreeNode>());
                Assert.Equal(root, top.Name);
                Assert.Equal(new[] { "alpha", "beta", "icon" }, Texts(top.Nodes));
                Assert.Equal(new[] { "inner" }, Texts(top.Nodes.Cast<TreeNode>().Single(node => node.Text == "beta").Nodes));
                Assert.Equal(2, view.ImageList.Images.Count);
                Assert.Equal(new[] { "folder-16.ico", "folder_16_open.ico" }, view.ImageList.Images.Keys.Cast<string>());
            }
        }

        [Fact]
        public void RemoveImageNodeRemovesTheMovedEntryAndTheIconFolder()
        {
            using (var view = new AADirectoryView { DefaultDirectory = root })
            {
                view.FillTreeView();
                TreeNode icon = view.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "icon");

                view.RemoveImageNode();

                Assert.Equal(new[] { "keep" }, Texts(icon.Nodes));
                Assert.Equal(new[] { "alpha", "beta", "skip" }, Texts(view.Nodes[0].Nodes));
            }
        }
    }
}
