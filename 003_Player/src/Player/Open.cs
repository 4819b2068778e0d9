/*
 * A folder-picker dialog: it lists the logical drives as root nodes, fills in a node's subfolders
 * when the node is first selected, and keeps the selected node's full path in Directory for the
 * caller to read after the dialog closes.
 */
namespace Player
{
	public partial class Open : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Open_button;
		private System.Windows.Forms.TreeView treeView;
		/// <summary>
		/// Records whether the Open button closed the dialog; reset on construction and read by
		/// Open_Closing.
		/// </summary>
		private bool	openbuttonbit;
		private bool	firstscanbit;

		public string Directory;
		private System.ComponentModel.Container components;

		public Open()
		{
			InitializeComponent();
			InitializeRoutine();
			}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.treeView = new System.Windows.Forms.TreeView();
			this.Open_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.ImageIndex = -1;
			this.treeView.Location = new System.Drawing.Point(0, 8);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = -1;
			this.treeView.Size = new System.Drawing.Size(290, 300);
			this.treeView.TabIndex = 0;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// Open_button
			// 
			this.Open_button.Location = new System.Drawing.Point(216, 320);
			this.Open_button.Name = "Open_button";
			this.Open_button.TabIndex = 1;
			this.Open_button.Text = "Open";
			this.Open_button.Click += new System.EventHandler(this.Open_button_Click);
			// 
			// Open
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 349);
			this.Controls.Add(this.Open_button);
			this.Controls.Add(this.treeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Open";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Open_Closing);
			this.ResumeLayout(false);
		}


		private void InitializeRoutine()
		{
			openbuttonbit=false;
			this.treeView.Nodes.Clear();
			foreach(string currDrive in System.IO.Directory.GetLogicalDrives())
			{
				this.treeView.Nodes.Add(currDrive);
			}
			this.firstscanbit=true;
        
		}

		private void Open_button_Click(object sender, System.EventArgs e)
		{	
			openbuttonbit=true;
			Close();
		}

		/// <summary>
		/// Directory is cleared on every close except through the Open button, so null tells the
		/// caller the dialog was cancelled.
		/// </summary>
		private void Open_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(openbuttonbit==false)
			{
				Directory=null;
			}
		}

		/// <summary>
		/// The selected folder becomes the Directory that Open returns, and its subfolders are
		/// listed under it the first time it is selected.
		/// </summary>
		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			Directory=NodePath(e.Node);
			// Only nodes with no children are scanned, so an empty folder or one that denied
			// access is scanned again each time it is selected.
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
				// Expand runs even when the scan threw or found nothing.
				e.Node.Expand();
			}
		}

		private static string NodePath(System.Windows.Forms.TreeNode Node)
		{
			if(Node.Parent==null)
				return Node.Text;
			// Recursion walks up to the drive root and joins each level's text; for "C:\" with
			// child "Windows", Combine gives "C:\Windows".
			return System.IO.Path.Combine(NodePath(Node.Parent), Node.Text);
		}
	}

}
