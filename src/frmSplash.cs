using System;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	/// <summary>
	/// Splash window shown before the main window. Program.Main reads the choice through echo
	/// after the splash closes: 1 goes on to the main window, 0 quits.
	/// </summary>
	public class frmSplash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button buttonGo;
		private System.Windows.Forms.Button buttonQuit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Stays 0 unless the user goes on, so closing the splash any other way quits.
		int iop_splash;

		public frmSplash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void echo(ref int iop_splash)
		{
			iop_splash = this.iop_splash;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.buttonGo = new System.Windows.Forms.Button();
			this.buttonQuit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.Brown;
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(368, 96);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "VERSAT-P3D Processor: Input Windows for Dynamic 3D Finite Element Analysis of Single Piles and Pile Group";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonGo
			// 
			this.buttonGo.BackColor = System.Drawing.Color.LimeGreen;
			this.buttonGo.Location = new System.Drawing.Point(232, 128);
			this.buttonGo.Name = "buttonGo";
			this.buttonGo.Size = new System.Drawing.Size(144, 32);
			this.buttonGo.TabIndex = 1;
			this.buttonGo.Text = "CONTINUE";
			this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
			// 
			// buttonQuit
			// 
			this.buttonQuit.BackColor = System.Drawing.Color.OrangeRed;
			this.buttonQuit.Location = new System.Drawing.Point(16, 128);
			this.buttonQuit.Name = "buttonQuit";
			this.buttonQuit.Size = new System.Drawing.Size(144, 32);
			this.buttonQuit.TabIndex = 2;
			this.buttonQuit.Text = "QUIT";
			this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
			// 
			// frmSplash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(400, 176);
			this.Controls.Add(this.buttonQuit);
			this.Controls.Add(this.buttonGo);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmSplash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VERSAT-P3D";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonGo_Click(object sender, System.EventArgs e)
		{
			iop_splash = 1;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonQuit_Click(object sender, System.EventArgs e)
		{
			iop_splash = 0;
			Close();
		}
	}
}
