/*
 * Lets the user choose one of three pile layout types with radio buttons and hands the choice back
 * through index_piletype. The constructor checks the button that matches the current type. OK
 * turns the checked button back into 1, 2 or 3 and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	/// <summary>
	/// Dialog that chooses the pile layout type. The caller reads index_piletype after ShowDialog
	/// returns OK.
	/// </summary>
	public class frmPileSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupType;
		private System.Windows.Forms.RadioButton radioType1;
		private System.Windows.Forms.RadioButton radioType2;
		private System.Windows.Forms.RadioButton radioType3;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Written only by the OK handler. The constructor's parameter of the same name does not
		/// set it, so it reads 0 until OK is pressed.
		/// </summary>
		public int index_piletype;

		public frmPileSetting(int index_piletype)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// A type outside 1 to 3 leaves all three buttons unchecked.
			radioType1.Checked = index_piletype == 1;
			radioType2.Checked = index_piletype == 2;
			radioType3.Checked = index_piletype == 3;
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
			this.groupType = new System.Windows.Forms.GroupBox();
			this.radioType1 = new System.Windows.Forms.RadioButton();
			this.radioType2 = new System.Windows.Forms.RadioButton();
			this.radioType3 = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupType.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupType
			// 
			this.groupType.Controls.Add(this.radioType1);
			this.groupType.Controls.Add(this.radioType2);
			this.groupType.Controls.Add(this.radioType3);
			this.groupType.Location = new System.Drawing.Point(8, 8);
			this.groupType.Name = "groupType";
			this.groupType.Size = new System.Drawing.Size(376, 112);
			this.groupType.TabIndex = 0;
			this.groupType.TabStop = false;
			this.groupType.Text = "PILE SETTING METHOD";
			// 
			// radioType1
			// 
			this.radioType1.Location = new System.Drawing.Point(16, 24);
			this.radioType1.Name = "radioType1";
			this.radioType1.Size = new System.Drawing.Size(352, 24);
			this.radioType1.TabIndex = 0;
			this.radioType1.Text = "1: rectangular";
			// 
			// radioType2
			// 
			this.radioType2.Location = new System.Drawing.Point(16, 52);
			this.radioType2.Name = "radioType2";
			this.radioType2.Size = new System.Drawing.Size(352, 24);
			this.radioType2.TabIndex = 1;
			this.radioType2.Text = "2: layout of prestress piles without cap";
			// 
			// radioType3
			// 
			this.radioType3.Location = new System.Drawing.Point(16, 80);
			this.radioType3.Name = "radioType3";
			this.radioType3.Size = new System.Drawing.Size(352, 24);
			this.radioType3.TabIndex = 2;
			this.radioType3.Text = "3: general layout of piles";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 128);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(144, 32);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(8, 128);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(144, 32);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmPileSetting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(392, 168);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupType);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmPileSetting";
			this.Text = "VERSAT-P3D Pile Setting Method";
			this.groupType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Starts at 3, so radioType3 or no checked button both give type 3. For example, a
			// dialog opened with type 0 and left unchecked returns 3.
			this.index_piletype = 3;
			if(this.radioType1.Checked) {this.index_piletype = 1;}
			if(this.radioType2.Checked) {this.index_piletype = 2;}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
