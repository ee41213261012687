/*
 * Asks for an authorization code before the data is saved and records in authorization whether
 * LicenceCheck.Grants accepted it. OK closes with DialogResult.OK whether or not the code is
 * granted, so the caller has to test authorization rather than the dialog result.
 */
using System;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	/// <summary>
	/// Licence check on saving the data. OK hands the authorization code to LicenceCheck, and
	/// authorization is true only when that check grants it.
	/// </summary>
	public class frmSave_p3d : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox textCode;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays false until OK is pressed. Cancel leaves it false.
		/// </summary>
		public bool authorization;

		public frmSave_p3d()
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
			this.lblCode = new System.Windows.Forms.Label();
			this.textCode = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 8);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(368, 32);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "Saving the data needs authorization. Input the authorization code:";
			// 
			// textCode
			// 
			this.textCode.Location = new System.Drawing.Point(8, 48);
			this.textCode.Name = "textCode";
			this.textCode.Size = new System.Drawing.Size(368, 21);
			this.textCode.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 80);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(144, 32);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(8, 80);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(144, 32);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmSave_p3d
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(386, 124);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textCode);
			this.Controls.Add(this.lblCode);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmSave_p3d";
			this.Text = "VERSAT-P3D SAVE DATA";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The text box contents go to the check exactly as typed, with no trimming.
			this.authorization = LicenceCheck.Grants(this.textCode.Text);
			if(!this.authorization)
			{
				MessageBox.Show("Saving the data is not authorized","VERSAT-P3D Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Also reached on refusal, once the warning box has been dismissed.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without setting DialogResult, so a modal caller sees Cancel.
			Close();
		}
	}
}
