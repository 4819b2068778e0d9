using System.IO;

namespace Player
{
	public partial class Open
	{
		/// <summary>
		/// The selected folder becomes the Directory that Open returns, and its subfolders are
		/// listed under it the first time it is selected.
		/// </summary>
		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			Directory=NodePath(e.Node);
			if(e.Node.Nodes.Count==0)
			{
				try
				{
					foreach(string Folder in System.IO.Directory.GetDirectories(Directory))
						e.Node.Nodes.Add(System.IO.Path.GetFileName(Folder));
				}
				catch(System.UnauthorizedAccessException)
				{
				}
				e.Node.Expand();
			}
		}

		private static string NodePath(System.Windows.Forms.TreeNode Node)
		{
			if(Node.Parent==null)
				return Node.Text;
			return System.IO.Path.Combine(NodePath(Node.Parent), Node.Text);
		}
	}
}
