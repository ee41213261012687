using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace versat_p3d_2010
{
	/// <summary>
	/// Dialog that edits the pile materials (mgroup 5) and the soil materials (mgroup 3) in two
	/// grids. The caller reads tableP and tableS after ShowDialog returns OK and copies each
	/// row back into emat by the same column-to-slot mapping used to fill them here.
	/// </summary>
	public class frmMatProps : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Column 0 is the material number. Columns 1 to 8 hold emat slots 1, 2, 5, 9, 3, 6, 7, 8.
		/// Slot 4 has no column: the caller sets it equal to slot 3.
		/// </summary>
		public System.Data.DataTable tableP = new System.Data.DataTable("PileMaterials");
		/// <summary>
		/// Column 0 is the material number. Columns 1 to 8 hold emat slots 2, 7, 3, 9, 6, 4, 5, 8.
		/// </summary>
		public System.Data.DataTable tableS = new System.Data.DataTable("SoilMaterials");

		/// <summary>
		/// Materials 1 to nmat go to tableP when mgroup is 5 and to tableS when it is 3; any other
		/// group is left out. Rows are added in material order.
		/// </summary>
		public frmMatProps(int nmat,int[] mgroup,double[,] emat)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Pile table. A pile's slot 7 is drawn as its inclination in degrees.
			tableP.Columns.Add("MatNo",typeof(int));
			tableP.Columns.Add("emat1",typeof(double));
			tableP.Columns.Add("emat2",typeof(double));
			tableP.Columns.Add("emat5",typeof(double));
			tableP.Columns.Add("emat9",typeof(double));
			tableP.Columns.Add("emat3",typeof(double));
			tableP.Columns.Add("emat6",typeof(double));
			tableP.Columns.Add("emat7 inclination (deg)",typeof(double));
			tableP.Columns.Add("emat8",typeof(double));
			// Soil table
			tableS.Columns.Add("MatNo",typeof(int));
			tableS.Columns.Add("emat2",typeof(double));
			tableS.Columns.Add("emat7",typeof(double));
			tableS.Columns.Add("emat3",typeof(double));
			tableS.Columns.Add("emat9",typeof(double));
			tableS.Columns.Add("emat6",typeof(double));
			tableS.Columns.Add("emat4",typeof(double));
			tableS.Columns.Add("emat5",typeof(double));
			tableS.Columns.Add("emat8",typeof(double));

			System.Data.DataRow row;
			for(int k=1;k<=nmat;k++)
			{
				if(mgroup[k]==5)
				{
					row = tableP.NewRow();
					row[0] = k;
					row[1] = emat[k,1];
					row[2] = emat[k,2];
					row[3] = emat[k,5];
					row[4] = emat[k,9];
					row[5] = emat[k,3];
					row[6] = emat[k,6];
					row[7] = emat[k,7];
					row[8] = emat[k,8];
					tableP.Rows.Add(row);
				}
				if(mgroup[k]==3)
				{
					row = tableS.NewRow();
					row[0] = k;
					row[1] = emat[k,2];
					row[2] = emat[k,7];
					row[3] = emat[k,3];
					row[4] = emat[k,9];
					row[5] = emat[k,6];
					row[6] = emat[k,4];
					row[7] = emat[k,5];
					row[8] = emat[k,8];
					tableS.Rows.Add(row);
				}
			}
			dataGrid1.SetDataBinding(tableP, "");
			dataGrid2.SetDataBinding(tableS, "");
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
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.CaptionText = "PILE MATERIALS (mgroup 5)";
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 8);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.PreferredColumnWidth = 70;
			this.dataGrid1.Size = new System.Drawing.Size(720, 200);
			this.dataGrid1.TabIndex = 0;
			// 
			// dataGrid2
			// 
			this.dataGrid2.CaptionText = "SOIL MATERIALS (mgroup 3)";
			this.dataGrid2.DataMember = "";
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(8, 216);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.PreferredColumnWidth = 70;
			this.dataGrid2.Size = new System.Drawing.Size(720, 200);
			this.dataGrid2.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.LimeGreen;
			this.buttonOK.Location = new System.Drawing.Point(608, 424);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "Accept Changes";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.OrangeRed;
			this.buttonCancel.Location = new System.Drawing.Point(516, 424);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmMatProps
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(736, 456);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.dataGrid2);
			this.Controls.Add(this.dataGrid1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMatProps";
			this.Text = "VERSAT-P3D Pile and Soil Properties";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
