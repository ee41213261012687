using System;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	/// <summary>
	/// Help window: what the program is for and the order of work through its menus.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.Button buttonClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.lblHelp = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(8, 8);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(480, 272);
			this.lblHelp.TabIndex = 0;
			this.lblHelp.Text = "VERSAT-P3D Processor: Input Windows for Dynamic 3D Finite Element Analysis of Single Piles and Pile Group.\n\n" +
				"It builds the 3D finite element grid with the piles, the pile and soil materials and the control parameters, " +
				"draws the model and writes the data file (*.p3d) of the analysis.\n\n" +
				"Order of work:\n" +
				"1. DEFINE > 3D Finite Element Grid in XoY and Z\n" +
				"2. SETTING > PILE SETTING METHOD\n" +
				"3. DEFINE > Pile Length and Unit\n" +
				"4. DEFINE > Pile and Soil Properties\n" +
				"5. DEFINE > Control Parameters\n" +
				"6. DEFINE > Setup for Shaking Mode (shaking mode only)\n" +
				"7. FILE > SAVE DATA\n\n" +
				"To view the 3D finite element data, save and re-load the data.";
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(344, 288);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(144, 32);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "CLOSE";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// frmAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(496, 328);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.lblHelp);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmAbout";
			this.Text = "VERSAT-P3D Help";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
