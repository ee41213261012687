using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace versat_p3d_2010
{
	/// <summary>
	/// Table of piles on the plan grid points (layout types 1 and 3). The caller reads table after
	/// ShowDialog returns OK: column 3 is "Y" for a pile, column 4 its length and column 5 its
	/// material unit. frmPiles2 builds the same table on the plan cells.
	/// </summary>
	public class frmPiles : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public System.Data.DataTable table = new System.Data.DataTable("PileList");
		System.Data.DataRow row1;
		// Piles counted so far, in the order in which the caller numbers them in p_mxyz.
		int npile;

		/// <summary>
		/// One row for each plan grid point, row ij-1 for ij=(j-1)*ny0+k.
		/// </summary>
		public frmPiles(int index_piletype,int nx0,int ny0,double[] gridx,double[] gridy,
			int nopile,double[,] p_mxyz,int[] igridp) : this(index_piletype)
		{
			for(int j=1;j<=nx0;j=j+1)
			{
				for(int k=1;k<=ny0;k=k+1)
				{
					int ij=(j-1)*ny0+k;
					addRow(ij,gridx[j],gridy[k],igridp[ij],nopile,p_mxyz);
				}
			}
		}

		protected frmPiles(int index_piletype)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Text = "VERSAT-P3D Pile Length and Unit - pile setting method " + index_piletype.ToString();
			table.Columns.Add(new System.Data.DataColumn(" No",typeof(int)));
			table.Columns.Add(new System.Data.DataColumn("X-coor",typeof(double)));
			table.Columns.Add(new System.Data.DataColumn("Y-coor",typeof(double)));
			table.Columns.Add(new System.Data.DataColumn("Pile(Y/N)",typeof(string)));
			table.Columns.Add(new System.Data.DataColumn("Length",typeof(double)));
			table.Columns.Add(new System.Data.DataColumn("MatUnit",typeof(double)));
			dataGrid1.SetDataBinding(table, "");
		}

		/// <summary>
		/// A point or cell whose flag is 1 is a pile; the n-th of them takes the length and the
		/// material of pile n while n is within nopile. Others start with length 0 and material 1.
		/// </summary>
		protected void addRow(int ij,double x,double y,int iflag,int nopile,double[,] p_mxyz)
		{
			row1 = table.NewRow();
			row1[0] = ij;
			row1[1] = x;
			row1[2] = y;
			row1[3] = "N";
			row1[4] = 0.0;
			row1[5] = 1.0;
			if(iflag==1)
			{
				row1[3] = "Y";
				npile = npile+1;
				if(npile<=nopile)
				{
					row1[4] = p_mxyz[npile,3];
					row1[5] = p_mxyz[npile,0];
				}
			}
			table.Rows.Add(row1);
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
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.CaptionText = "PILES: Y for a pile, its length and material unit";
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 8);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.PreferredColumnWidth = 70;
			this.dataGrid1.Size = new System.Drawing.Size(480, 450);
			this.dataGrid1.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.LimeGreen;
			this.buttonOK.Location = new System.Drawing.Point(368, 464);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "Accept Changes";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.OrangeRed;
			this.buttonCancel.Location = new System.Drawing.Point(280, 464);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmPiles
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(496, 496);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.dataGrid1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmPiles";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
