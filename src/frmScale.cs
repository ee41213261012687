/*
 * Dialog for editing the plot window bounds, which are the minimum and maximum X and Y. The
 * constructor shows the caller's four values as text. The public win_ fields are written only by
 * buttonOK_Click. A caller should read them only after DialogResult is OK, since cancelling,
 * closing or a parse error leaves them unset or only partly set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	public class frmScale : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupScale1;
		private System.Windows.Forms.Label lblx1;
		private System.Windows.Forms.Label lblx2;
		private System.Windows.Forms.Label lbly2;
		private System.Windows.Forms.Label lbly1;
		private System.Windows.Forms.TextBox txtwinx1;
		private System.Windows.Forms.TextBox txtwinx2;
		private System.Windows.Forms.TextBox txtwiny1;
		private System.Windows.Forms.TextBox txtwiny2;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		public double win_xmin;
		public double win_xmax;
		public double win_ymin;
		public double win_ymax;

		public frmScale(double win_xmin,double win_xmax,double win_ymin,double win_ymax)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The parameters share the field names, so these lines read the arguments and not the
			// fields; ToString uses the current culture, the same culture double.Parse uses on OK.
			txtwinx1.Text = win_xmin.ToString();
			txtwinx2.Text = win_xmax.ToString();
			txtwiny1.Text = win_ymin.ToString();
			txtwiny2.Text = win_ymax.ToString();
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
			this.groupScale1 = new System.Windows.Forms.GroupBox();
			this.txtwiny2 = new System.Windows.Forms.TextBox();
			this.txtwiny1 = new System.Windows.Forms.TextBox();
			this.txtwinx2 = new System.Windows.Forms.TextBox();
			this.txtwinx1 = new System.Windows.Forms.TextBox();
			this.lbly1 = new System.Windows.Forms.Label();
			this.lbly2 = new System.Windows.Forms.Label();
			this.lblx2 = new System.Windows.Forms.Label();
			this.lblx1 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupScale1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupScale1
			// 
			this.groupScale1.Controls.Add(this.txtwiny2);
			this.groupScale1.Controls.Add(this.txtwiny1);
			this.groupScale1.Controls.Add(this.txtwinx2);
			this.groupScale1.Controls.Add(this.txtwinx1);
			this.groupScale1.Controls.Add(this.lbly1);
			this.groupScale1.Controls.Add(this.lbly2);
			this.groupScale1.Controls.Add(this.lblx2);
			this.groupScale1.Controls.Add(this.lblx1);
			this.groupScale1.Location = new System.Drawing.Point(8, 8);
			this.groupScale1.Name = "groupScale1";
			this.groupScale1.Size = new System.Drawing.Size(376, 112);
			this.groupScale1.TabIndex = 0;
			this.groupScale1.TabStop = false;
			this.groupScale1.Text = "PROBLEM EXTENT";
			// 
			// txtwiny2
			// 
			this.txtwiny2.Location = new System.Drawing.Point(264, 64);
			this.txtwiny2.Name = "txtwiny2";
			this.txtwiny2.Size = new System.Drawing.Size(96, 21);
			this.txtwiny2.TabIndex = 7;
			// 
			// txtwiny1
			// 
			this.txtwiny1.Location = new System.Drawing.Point(264, 32);
			this.txtwiny1.Name = "txtwiny1";
			this.txtwiny1.Size = new System.Drawing.Size(96, 21);
			this.txtwiny1.TabIndex = 6;
			// 
			// txtwinx2
			// 
			this.txtwinx2.Location = new System.Drawing.Point(120, 64);
			this.txtwinx2.Name = "txtwinx2";
			this.txtwinx2.Size = new System.Drawing.Size(96, 21);
			this.txtwinx2.TabIndex = 5;
			// 
			// txtwinx1
			// 
			this.txtwinx1.Location = new System.Drawing.Point(120, 32);
			this.txtwinx1.Name = "txtwinx1";
			this.txtwinx1.Size = new System.Drawing.Size(96, 21);
			this.txtwinx1.TabIndex = 4;
			// 
			// lbly1
			// 
			this.lbly1.Location = new System.Drawing.Point(232, 64);
			this.lbly1.Name = "lbly1";
			this.lbly1.Size = new System.Drawing.Size(24, 16);
			this.lbly1.TabIndex = 3;
			this.lbly1.Text = "Y";
			// 
			// lbly2
			// 
			this.lbly2.Location = new System.Drawing.Point(232, 32);
			this.lbly2.Name = "lbly2";
			this.lbly2.Size = new System.Drawing.Size(24, 24);
			this.lbly2.TabIndex = 2;
			this.lbly2.Text = "Y";
			// 
			// lblx2
			// 
			this.lblx2.Location = new System.Drawing.Point(16, 64);
			this.lblx2.Name = "lblx2";
			this.lblx2.Size = new System.Drawing.Size(96, 24);
			this.lblx2.TabIndex = 1;
			this.lblx2.Text = "Maximum  X";
			// 
			// lblx1
			// 
			this.lblx1.Location = new System.Drawing.Point(16, 32);
			this.lblx1.Name = "lblx1";
			this.lblx1.Size = new System.Drawing.Size(88, 24);
			this.lblx1.TabIndex = 0;
			this.lblx1.Text = "Minimum   X";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 128);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(144, 32);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(8, 128);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(144, 32);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmScale
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(402, 164);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupScale1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmScale";
			this.Text = "VERSAT-P3D Set Scale";
			this.groupScale1.ResumeLayout(false);
			this.groupScale1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
        
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// Each parse throws on empty or non-numeric text; if a later box fails, the fields
				// already parsed keep their new values.
				this.win_xmin = double.Parse(this.txtwinx1.Text);
				this.win_xmax = double.Parse(this.txtwinx2.Text);
				this.win_ymin = double.Parse(this.txtwiny1.Text);
				this.win_ymax = double.Parse(this.txtwiny2.Text);
				DialogResult = DialogResult.OK;
			} 
			catch 
			{
				MessageBox.Show("Input number Error","VERSAT-P3D Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally 
			{
				// Runs on success and failure alike, so bad input still closes the form, and the
				// caller sees OK only when all four values parsed.
				Close();
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
