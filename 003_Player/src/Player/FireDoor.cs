/*
 * A fixed-size window with a bold caption label above a bordered, public panel where other code
 * can put fire door signal controls. FireDoorShowBit tracks whether the window is on screen: the
 * constructor clears it, Load sets it on the first show, and the Closing handler clears it again.
 * Closing never destroys the form; it cancels the close and hides the window, so the same instance
 * and its panel contents stay available to be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Player
{
    /// <summary>
    /// Summary description for FireDoor.
    /// </summary>
    public class FireDoor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label FireDoorSignals_Lbl;
        /// <summary>
        /// Public, so code outside the form can add controls to this panel directly.
        /// </summary>
        public System.Windows.Forms.Panel FireDoor_panel;
        public bool FireDoorShowBit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public FireDoor()
        {

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            FireDoorShowBit = false;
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
            this.FireDoorSignals_Lbl = new System.Windows.Forms.Label();
            this.FireDoor_panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // FireDoorSignals_Lbl
            // 
            this.FireDoorSignals_Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FireDoorSignals_Lbl.Location = new System.Drawing.Point(8, 8);
            this.FireDoorSignals_Lbl.Name = "FireDoorSignals_Lbl";
            this.FireDoorSignals_Lbl.Size = new System.Drawing.Size(150, 20);
            this.FireDoorSignals_Lbl.TabIndex = 15;
            this.FireDoorSignals_Lbl.Text = "FIREDOOR SIGNALS";
            this.FireDoorSignals_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FireDoor_panel
            // 
            this.FireDoor_panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FireDoor_panel.Location = new System.Drawing.Point(8, 32);
            this.FireDoor_panel.Name = "FireDoor_panel";
            this.FireDoor_panel.Size = new System.Drawing.Size(370, 365);
            this.FireDoor_panel.TabIndex = 16;
            // 
            // FireDoor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(386, 407);
            this.Controls.Add(this.FireDoor_panel);
            this.Controls.Add(this.FireDoorSignals_Lbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FireDoor";
            this.Text = "FireDoor";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FireDoor_Closing);
            this.Load += new System.EventHandler(this.FireDoor_Load);
            this.ResumeLayout(false);

		}
		#endregion

        private void FireDoor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without cancelling, closing this modeless form would dispose it, and a later Show on
            // the same instance would throw ObjectDisposedException.
            e.Cancel = true;
            Hide();
            FireDoorShowBit = false;
        }

        private void FireDoor_Load(object sender, System.EventArgs e)
        {
            // Load runs only on the first Show; the View menu sets this when it shows the hidden
            // form again.
            FireDoorShowBit = true;
        }
    }
}
