/*
 * A fixed-size window with a bold caption label above a bordered, public panel that other code
 * fills with open door signal controls. OpenDoorShowBit mirrors whether the window is visible. It
 * starts false, becomes true when Load runs on the first show, and returns to false when the user
 * closes the window. The close is turned into a hide, so the form and whatever was placed on
 * Opening_panel persist between showings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Player
{
    /// <summary>
    /// Summary description for OpenDoor.
    /// </summary>
    public class OpenDoor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label OpenDoorSignals_Lbl;
        /// <summary>
        /// Public, so code outside the form can add controls to this panel directly.
        /// </summary>
        public System.Windows.Forms.Panel Opening_panel;
        public bool OpenDoorShowBit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public OpenDoor()
        {

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            OpenDoorShowBit = false;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.OpenDoorSignals_Lbl = new System.Windows.Forms.Label();
            this.Opening_panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // OpenDoorSignals_Lbl
            // 
            this.OpenDoorSignals_Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.OpenDoorSignals_Lbl.Location = new System.Drawing.Point(8, 8);
            this.OpenDoorSignals_Lbl.Name = "OpenDoorSignals_Lbl";
            this.OpenDoorSignals_Lbl.Size = new System.Drawing.Size(170, 20);
            this.OpenDoorSignals_Lbl.TabIndex = 16;
            this.OpenDoorSignals_Lbl.Text = "OPEN DOOR SIGNALS";
            this.OpenDoorSignals_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Opening_panel
            // 
            this.Opening_panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Opening_panel.Location = new System.Drawing.Point(8, 32);
            this.Opening_panel.Name = "Opening_panel";
            this.Opening_panel.Size = new System.Drawing.Size(370, 365);
            this.Opening_panel.TabIndex = 17;
            // 
            // OpenDoor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(386, 407);
            this.Controls.Add(this.Opening_panel);
            this.Controls.Add(this.OpenDoorSignals_Lbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenDoor";
            this.Text = "OpenDoor";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OpenDoor_Closing);
            this.Load += new System.EventHandler(this.OpenDoor_Load);
            this.ResumeLayout(false);

		}
		#endregion

        private void OpenDoor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the form undisposed, so it can be shown again later instead of
            // throwing on Show.
            e.Cancel = true;
            Hide();
            OpenDoorShowBit = false;
        }

        private void OpenDoor_Load(object sender, System.EventArgs e)
        {
            // Load runs only on the first Show; the View menu sets this when it shows the hidden
            // form again.
            OpenDoorShowBit = true;
        }
    }
}
