/*
 * A resizable window showing a picture box. On every resize it snaps the picture and the window to
 * a 4:3 picture area and prints the picture's pixel size in two labels. Closing normally only
 * hides the form and clears PicPlayerShowBit, which Load sets. Once DestroyPlayer(true) has been
 * called, the next close is allowed to proceed and dispose the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Player
{
	/// <summary>
	/// Summary description for PicPlayer.
	/// </summary>
	internal  class PicPlayer : System.Windows.Forms.Form
	{
		public System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label OriginalXY_Lbl;
		private System.Windows.Forms.Label xdim_Lbl;
		private System.Windows.Forms.Label ydim_Lbl;

        public bool PicPlayerShowBit;
        /// <summary>
        /// When false, the Closing handler turns a close into a hide; when true, the close goes
        /// through.
        /// </summary>
        bool DestroyBit;
        bool DisplayPic;
        /// <summary>
        /// Picture width divided by height; the width is always derived from the height.
        /// </summary>
        float xovery;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        

        public PicPlayer()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


            DisplayPic = false;
            DestroyBit = false;

            PicPlayerShowBit = false;

            // Both operands are cast so the division is floating point; 4/3 in integers would give
            // 1 and a square picture.
            xovery = (float)4/(float)3;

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
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.xdim_Lbl = new System.Windows.Forms.Label();
            this.ydim_Lbl = new System.Windows.Forms.Label();
            this.OriginalXY_Lbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(0, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(692, 462);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // xdim_Lbl
            // 
            this.xdim_Lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xdim_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.xdim_Lbl.Location = new System.Drawing.Point(228, 241);
            this.xdim_Lbl.Name = "xdim_Lbl";
            this.xdim_Lbl.Size = new System.Drawing.Size(40, 24);
            this.xdim_Lbl.TabIndex = 1;
            this.xdim_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ydim_Lbl
            // 
            this.ydim_Lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ydim_Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ydim_Lbl.Location = new System.Drawing.Point(272, 241);
            this.ydim_Lbl.Name = "ydim_Lbl";
            this.ydim_Lbl.Size = new System.Drawing.Size(40, 24);
            this.ydim_Lbl.TabIndex = 2;
            this.ydim_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OriginalXY_Lbl
            // 
            this.OriginalXY_Lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OriginalXY_Lbl.Location = new System.Drawing.Point(132, 241);
            this.OriginalXY_Lbl.Name = "OriginalXY_Lbl";
            this.OriginalXY_Lbl.Size = new System.Drawing.Size(80, 24);
            this.OriginalXY_Lbl.TabIndex = 4;
            this.OriginalXY_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PicPlayer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 263);
            this.Controls.Add(this.OriginalXY_Lbl);
            this.Controls.Add(this.ydim_Lbl);
            this.Controls.Add(this.xdim_Lbl);
            this.Controls.Add(this.pictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PicPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Radar Image - ";
            this.Resize += new System.EventHandler(this.PicPlayer_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PicPlayer_Closing);
            this.Load += new System.EventHandler(this.PicPlayer_Load);
            this.ResumeLayout(false);

		}
		#endregion

        private void PicPlayer_Load(object sender, System.EventArgs e)//load function for controls
        {
            PicPlayerShowBit = true;
        }

        /// <summary>
        /// Set this to true before calling Close when the form must really be closed and disposed.
        /// </summary>
        public void DestroyPlayer( bool DestroyPlayerBit)
        {
            DestroyBit = DestroyPlayerBit;
        }
        private void PicPlayer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if( !DestroyBit )
            {
                e.Cancel = true;
                Hide();
                PicPlayerShowBit = false;
            }
        }

        private void PicPlayer_Resize(object sender, System.EventArgs e)
        {
            bool Ttrue = true;

            if( DisplayPic == Ttrue)
            {
                if(pictureBox.Image.Width != Size.Width - 8 || pictureBox.Image.Height != Size.Height - 82)
                {
                    int y1,x1;
                    y1 = Size.Height - 82;
                    x1 = (int)( xovery * y1 );
                    pictureBox.Size = new Size( x1, y1 );
                    pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    Size = new Size( x1 + 8, y1 + 82 );
                    xdim_Lbl.Text = System.Convert.ToString(x1);
                    ydim_Lbl.Text = System.Convert.ToString(y1);
                }
            }
            else
            {
                // Height drives the size: a window 345 high gives y2 = 263 and x2 = (int)(1.333 *
                // 263) = 350, so the window becomes 358 by 345.
                int y2,x2;
                y2 = Size.Height - 82;
                x2 = (int)( xovery * y2 );
                pictureBox.Size = new Size( x2, y2 );
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                // Assigning Size raises Resize again, but the second pass computes the same
                // numbers, so no further resize follows.
                Size = new Size( x2 + 8, y2 + 82 );
                xdim_Lbl.Text = System.Convert.ToString(x2);
                ydim_Lbl.Text = System.Convert.ToString(y2);
            }
        }
	}
}
