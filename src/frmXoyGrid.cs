/*
 * Edits the finite element grid as spacing tables, one per axis, plus the pile diameter and the
 * soil surface level. The constructor builds three parent tables (x, y, and z with a soil unit),
 * each tied by a relation to a one-column child table. binding and bindingz then refill these
 * tables from coordinate arrays and bind them to the three grids. cmdUpdate turns the edited
 * spacings back into cumulative coordinates in the form's own arrays and rebinds. The two preset
 * handlers write fixed spacings scaled by the pile diameter. OK parses the two text boxes into
 * public fields and closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace versat_p3d_2010
{
	/// <summary>
	/// Summary description for frmXoyGrid.
	/// </summary>
	public class frmXoyGrid : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtPileD;
		private System.Windows.Forms.GroupBox groupMesh;
		private System.Windows.Forms.RadioButton radioStandard;
		private System.Windows.Forms.RadioButton radioUser;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.DataGrid dataGrid3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// There is one DataSet per axis, each holding a parent table and its child; the child
		/// serves only as the other end of a relation keyed on the row number.
		/// </summary>
		private System.Data.DataSet myDataSetx = new System.Data.DataSet("myDataSetx");
		private System.Data.DataSet myDataSety = new System.Data.DataSet("myDataSety");
		private System.Data.DataSet myDataSetz = new System.Data.DataSet("myDataSetz");
		public System.Data.DataTable tablex = new System.Data.DataTable("GridListx");
		public System.Data.DataTable table2 = new System.Data.DataTable();
		public System.Data.DataTable tabley = new System.Data.DataTable("GridListy");
		public System.Data.DataTable table4 = new System.Data.DataTable();
		public System.Data.DataTable tablez = new System.Data.DataTable("GridListz");
		public System.Data.DataTable table6 = new System.Data.DataTable();
		System.Data.DataRow row1;
		System.Data.DataRow row2;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Each of these counts table rows, one per coordinate, so 9 coordinates give 8 spacings.
		/// They are set only in cmdUpdate and the preset handlers.
		/// </summary>
		int nx0;  // no. of divisions in x-direction
		int ny0;  // no. of divisions in y-direction
		int nz0;  // no. of divisions in z-direction

		/// <summary>
		/// binding forces index 0 to 0 and coordinates start at index 1, so gridx holds at most 39
		/// coordinates and gridy and gridz at most 79. A longer table makes cmdUpdate throw and
		/// warn.
		/// </summary>
		double[] gridx = new double[40];  // grid-coordinates in x-direction
		double[] gridy = new double[80];  // grid-coordinates in y-direction
		double[] gridz = new double[80];  // grid-coordinates in z-direction

		/// <summary>
		/// Holds the soil unit per z row, indexed from 1 like the coordinates; the constructor
		/// replaces this array with a copy of the caller's.
		/// </summary>
		int[] laymat = new int[80];

		/// <summary>
		/// Set to 1 by the standard preset and 2 by the high-frequency preset; it starts at 0, and
		/// choosing the user grid does not change it.
		/// </summary>
		public int iop_grid;
		/// <summary>
		/// pileda and zsoil get values only when OK or a preset handler parses the text boxes; the
		/// constructor arguments reach the form only as text.
		/// </summary>
		public double pileda;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textZsoil;
		private System.Windows.Forms.RadioButton radioHighFreq;
		public double zsoil;
		private System.Windows.Forms.Button cmdUpdate;



		////////////////////////////////////////////////////////////////

		public frmXoyGrid(int nx0,int ny0,int nz0,int[] laymat,double[] gridx,double[] gridy, double[] gridz,
			double pileda,double zsoil)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Parameters share names with the fields, so in the constructor nx0, gridx and the
			// others are the caller's values. Only laymat is copied into its field; the other
			// fields keep their defaults until cmdUpdate or a preset fills them. The copy keeps
			// later edits out of the caller's array.
			this.laymat = (int[])laymat.Clone();
			txtPileD.Text = pileda.ToString();
			textZsoil.Text = zsoil.ToString();
			radioUser.Checked = true;


			// Create X dataTable
			System.Data.DataColumn column;
			// make horizontal mesh table
			column = new System.Data.DataColumn(" No_X",typeof(int));
			tablex.Columns.Add(column);
			column = new System.Data.DataColumn("dX",typeof(double));
			tablex.Columns.Add(column);
			column = new System.Data.DataColumn("X-coor",typeof(double));
			tablex.Columns.Add(column);
			column = new System.Data.DataColumn(" No_X",typeof(int));
			table2.Columns.Add(column);
			// Create Y dataTable
			column = new System.Data.DataColumn(" No_Y",typeof(int));
			tabley.Columns.Add(column);
			column = new System.Data.DataColumn("dY",typeof(double));
			tabley.Columns.Add(column);
			column = new System.Data.DataColumn("Y-coor",typeof(double));
			tabley.Columns.Add(column);
			column = new System.Data.DataColumn(" No_Y",typeof(int));
			table4.Columns.Add(column);
			// Create Z dataTable
			column = new System.Data.DataColumn(" No_Z",typeof(int));
			tablez.Columns.Add(column);
			column = new System.Data.DataColumn("dZ",typeof(double));
			tablez.Columns.Add(column);
			column = new System.Data.DataColumn("Z-coor",typeof(double));
			tablez.Columns.Add(column);
			column = new System.Data.DataColumn("SoilUnit",typeof(int));
			tablez.Columns.Add(column);
			column = new System.Data.DataColumn(" No_Z",typeof(int));
			table6.Columns.Add(column);
			// Create DataSet
			myDataSetx.Tables.Add(tablex);
			myDataSetx.Tables.Add(table2);
			myDataSety.Tables.Add(tabley);
			myDataSety.Tables.Add(table4);
			myDataSetz.Tables.Add(tablez);
			myDataSetz.Tables.Add(table6);
			// Create one relationship
			System.Data.DataRelation relation1 = new System.Data.DataRelation("showGrid",tablex.Columns[" No_X"],table2.Columns[" No_X"]);
			// Each relation adds a unique key on the parent column and a foreign key on the child.
			// So every child row needs a parent with the same number, and deleting a parent row
			// cascades to its child.
			myDataSetx.Relations.Add(relation1);
			// Create another relationship
			System.Data.DataRelation relationy = new System.Data.DataRelation("showGrid2",tabley.Columns[" No_Y"],table4.Columns[" No_Y"]);
			myDataSety.Relations.Add(relationy);
			System.Data.DataRelation relationz = new System.Data.DataRelation("showGrid3",tablez.Columns[" No_Z"],table6.Columns[" No_Z"]);
			myDataSetz.Relations.Add(relationz);

			// The first display comes from the caller's arrays, and binding and bindingz set
			// element 0 of those arrays to 0.
			binding(nx0,ny0,gridx,gridy);
			bindingz(nz0,gridz,laymat);
		}
//////////////////////////////////////////////////////////////////////////////////////

		private void binding(int nx0,int ny0,double[] gridx,double[] gridy)
		{
			// Deleting a row that was never accepted removes it from the collection, so deleting
			// from the end (x) or at index 0 (y) both empty the table. The cascade clears table2
			// and table4 along with them.
			int iprec = tablex.Rows.Count;
			for(int j4=1;j4<=iprec;j4=j4+1)
			{
				tablex.Rows[iprec-j4].Delete();
			}
			int iprec1 = tabley.Rows.Count;
			for(int j4=1;j4<=iprec1;j4=j4+1)
			{
				tabley.Rows[0].Delete();
			}
			try
			{
				// Element 0 is the origin for the first spacing, so row 1's spacing equals its
				// coordinate: gridx[1] = 2 gives dX 2.
				gridx[0] = 0;
				gridy[0] = 0;
				for(int j4=1;j4<=nx0;j4=j4+1)
				{
					row1 = tablex.NewRow();
					row1[" No_X"] = j4;
					// The spacing is rounded to three decimals by formatting and parsing in the
					// current culture, so 1.23456 shows as 1.235. X-coor stays unrounded, but
					// cmdUpdate rebuilds coordinates from the rounded spacings.
					row1["dX"] = double.Parse(String.Format("{0:0.000}",gridx[j4] - gridx[j4-1]));
					row1["X-coor"] = gridx[j4];
					// The parent row goes in before its child so the foreign key finds the
					// matching number.
					tablex.Rows.Add(row1);
					row2 = table2.NewRow();
					row2[" No_X"] = j4;
					table2.Rows.Add(row2);
				}
				for(int j4=1;j4<=ny0;j4=j4+1)
				{
					row1 = tabley.NewRow();
					row1[" No_Y"] = j4;
					row1["dY"] = double.Parse(String.Format("{0:0.000}",gridy[j4]-gridy[j4-1]));
					row1["Y-coor"] = gridy[j4];
					tabley.Rows.Add(row1);
					row2 = table4.NewRow();
					row2[" No_Y"] = j4;
					table4.Rows.Add(row2);
				}
			}
			catch
			{
				// Any failure, such as an index past the array length, keeps the rows added so
				// far, and the tables are still bound below.
				System.Windows.Forms.MessageBox.Show("ERROR IN Grid INFORMATION","VERSAT-P3D WARNING");
			}
			dataGrid1.SetDataBinding(this.myDataSetx, "GridListx");
			dataGrid2.SetDataBinding(this.myDataSety, "GridListy");
		}
		//**************************************

		private void bindingz(int nz0,double[] gridz,int[] laymat)
		{
			// Uses the same clear-and-refill scheme as binding, with each row's soil unit taken
			// from laymat at the same index, so laymat needs at least nz0+1 entries.
			int iprec = tablez.Rows.Count;
			for(int j4=1;j4<=iprec;j4=j4+1)
			{
				tablez.Rows[0].Delete();
			}
			try
			{
				gridz[0] = 0;
				for(int j4=1;j4<=nz0;j4=j4+1)
				{
					row1 = tablez.NewRow();
					row1[" No_Z"] = j4;
					row1["dZ"] = double.Parse(String.Format("{0:0.000}",gridz[j4] - gridz[j4-1]));
					row1["Z-coor"] = gridz[j4];
					row1["SoilUnit"] = laymat[j4];
					tablez.Rows.Add(row1);
					row2 = table6.NewRow();
					row2[" No_Z"] = j4;
					table6.Rows.Add(row2);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("ERROR IN Grid Z","VERSAT-P3D WARNING");
			}
			dataGrid3.SetDataBinding(this.myDataSetz, "GridListz");
		}
		//**************************************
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
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtPileD = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupMesh = new System.Windows.Forms.GroupBox();
			this.radioHighFreq = new System.Windows.Forms.RadioButton();
			this.radioStandard = new System.Windows.Forms.RadioButton();
			this.radioUser = new System.Windows.Forms.RadioButton();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.cmdUpdate = new System.Windows.Forms.Button();
			this.dataGrid3 = new System.Windows.Forms.DataGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textZsoil = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox3.SuspendLayout();
			this.groupMesh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.LimeGreen;
			this.buttonOK.Location = new System.Drawing.Point(536, 544);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 24);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "Accept Changes";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtPileD);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.ForeColor = System.Drawing.Color.Brown;
			this.groupBox3.Location = new System.Drawing.Point(16, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 64);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Step 1:";
			// 
			// txtPileD
			// 
			this.txtPileD.Location = new System.Drawing.Point(112, 16);
			this.txtPileD.Name = "txtPileD";
			this.txtPileD.Size = new System.Drawing.Size(60, 21);
			this.txtPileD.TabIndex = 5;
			this.txtPileD.Text = "0.5";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(92, 32);
			this.label8.TabIndex = 3;
			this.label8.Text = "Average Pile Diameter=";
			// 
			// groupMesh
			// 
			this.groupMesh.Controls.Add(this.radioHighFreq);
			this.groupMesh.Controls.Add(this.radioStandard);
			this.groupMesh.Controls.Add(this.radioUser);
			this.groupMesh.ForeColor = System.Drawing.Color.Brown;
			this.groupMesh.Location = new System.Drawing.Point(228, 12);
			this.groupMesh.Name = "groupMesh";
			this.groupMesh.Size = new System.Drawing.Size(424, 64);
			this.groupMesh.TabIndex = 13;
			this.groupMesh.TabStop = false;
			this.groupMesh.Text = "Step 2: Choose method for grid generation";
			// 
			// radioHighFreq
			// 
			this.radioHighFreq.Location = new System.Drawing.Point(12, 36);
			this.radioHighFreq.Name = "radioHighFreq";
			this.radioHighFreq.Size = new System.Drawing.Size(408, 22);
			this.radioHighFreq.TabIndex = 2;
			this.radioHighFreq.Text = "Single pile grid - 9x18 for high frequency loads (a0>0.15)";
			this.radioHighFreq.Click += new System.EventHandler(this.radioHighFreq_Click);
			// 
			// radioStandard
			// 
			this.radioStandard.Location = new System.Drawing.Point(12, 16);
			this.radioStandard.Name = "radioStandard";
			this.radioStandard.Size = new System.Drawing.Size(220, 20);
			this.radioStandard.TabIndex = 0;
			this.radioStandard.Text = "Standard single pile grid - 8x24";
			this.radioStandard.Click += new System.EventHandler(this.radioStandard_Click);
			// 
			// radioUser
			// 
			this.radioUser.Checked = true;
			this.radioUser.Location = new System.Drawing.Point(240, 16);
			this.radioUser.Name = "radioUser";
			this.radioUser.Size = new System.Drawing.Size(148, 22);
			this.radioUser.TabIndex = 1;
			this.radioUser.TabStop = true;
			this.radioUser.Text = "User defined grid";
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.OrangeRed;
			this.buttonCancel.Location = new System.Drawing.Point(448, 544);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 24);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// dataGrid1
			// 
			this.dataGrid1.CaptionText = "GRID - X ";
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 88);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.PreferredColumnWidth = 50;
			this.dataGrid1.Size = new System.Drawing.Size(200, 450);
			this.dataGrid1.TabIndex = 14;
			// 
			// dataGrid2
			// 
			this.dataGrid2.CaptionText = "GRID - Y";
			this.dataGrid2.DataMember = "";
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(192, 88);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.PreferredColumnWidth = 50;
			this.dataGrid2.Size = new System.Drawing.Size(210, 450);
			this.dataGrid2.TabIndex = 15;
			// 
			// cmdUpdate
			// 
			this.cmdUpdate.ForeColor = System.Drawing.Color.Brown;
			this.cmdUpdate.Location = new System.Drawing.Point(332, 544);
			this.cmdUpdate.Name = "cmdUpdate";
			this.cmdUpdate.Size = new System.Drawing.Size(112, 24);
			this.cmdUpdate.TabIndex = 16;
			this.cmdUpdate.Text = "Update Changes";
			this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
			// 
			// dataGrid3
			// 
			this.dataGrid3.CaptionText = "VERTICAL GRID - Z";
			this.dataGrid3.DataMember = "";
			this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid3.Location = new System.Drawing.Point(396, 88);
			this.dataGrid3.Name = "dataGrid3";
			this.dataGrid3.PreferredColumnWidth = 55;
			this.dataGrid3.Size = new System.Drawing.Size(260, 450);
			this.dataGrid3.TabIndex = 17;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(340, 592);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(228, 35);
			this.label1.TabIndex = 18;
			this.label1.Text = "Note:  X,Y,Z-coor are for display only!  Edit dX, dY, dZ";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textZsoil);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.ForeColor = System.Drawing.Color.Brown;
			this.groupBox1.Location = new System.Drawing.Point(12, 544);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(212, 64);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Step 3:";
			// 
			// textZsoil
			// 
			this.textZsoil.Location = new System.Drawing.Point(136, 16);
			this.textZsoil.Name = "textZsoil";
			this.textZsoil.Size = new System.Drawing.Size(60, 21);
			this.textZsoil.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 32);
			this.label2.TabIndex = 3;
			this.label2.Text = "Z-coor of soil surface (Zsoil) =";
			// 
			// frmXoyGrid
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(698, 636);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGrid3);
			this.Controls.Add(this.cmdUpdate);
			this.Controls.Add(this.dataGrid2);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.groupMesh);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmXoyGrid";
			this.Text = "Input Finite Element Grid in Horizontal Plane - XOY";
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupMesh.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Parse throws on empty or non-numeric text, which happens before DialogResult is set,
			// so the dialog warns and stays open.
			try
			{
				pileda = double.Parse(txtPileD.Text);
				zsoil = double.Parse(textZsoil.Text);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Input number Error","VERSAT-P3D WARNING");
				return;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

	
		/// <summary>
		/// Closes without setting DialogResult, so a modal ShowDialog returns Cancel and neither
		/// text box is parsed.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cmdUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Node 1 is fixed at the origin, so the first row's spacing is never read, and
				// after rebinding that row shows 0.
				gridx[1] = 0;
				gridy[1] = 0;
				gridz[1] = 0;
				// For an empty table, Math.Max gives a count of 1, so binding still writes one row
				// at the origin.
				nx0 = Math.Max(tablex.Rows.Count,1);
				for(int j=2;j<=nx0;j=j+1)
				{
					// Table row j-1 holds node j. Column 1 is the spacing. For example, spacings 4.5
					// and 3 give coordinates 0, 4.5 and 7.5. A blank cell is DBNull, so the cast
					// throws and the catch below warns.
					gridx[j] = gridx[j-1]+(double)(tablex.Rows[j-1][1]);
				}
				ny0 = Math.Max(tabley.Rows.Count,1);
				for(int j=2;j<=ny0;j=j+1)
				{
					gridy[j] = gridy[j-1]+(double)(tabley.Rows[j-1][1]);
				}
				// binding deletes and rebuilds the rows read above, so every read from the x and y
				// tables must come before this call.
				binding(nx0,ny0,gridx,gridy);
				nz0 = Math.Max(tablez.Rows.Count,1);
				for(int j=2;j<=nz0;j=j+1)
				{
					gridz[j] = gridz[j-1]+(double)(tablez.Rows[j-1][1]);
					// Column 3 is SoilUnit. As with the spacings, row 0 is skipped, so laymat[1]
					// keeps its earlier value.
					laymat[j] = (int)(tablez.Rows[j-1][3]);
				}
				bindingz(nz0,gridz,laymat);
			}
			catch
			{
				// A throw part-way leaves the coordinates computed so far in the arrays. If it
				// comes after binding, the x and y tables are already rebuilt.
				System.Windows.Forms.MessageBox.Show("ERROR IN Grid INFORMATION","VERSAT-P3D WARNING");
			}
		}

		private void radioStandard_Click(object sender, System.EventArgs e)
		{
			// 9 x and 25 y coordinates give 8 and 24 spacings, each a multiple of pileda.
			nx0 = 9; ny0 = 25;
			try { pileda = double.Parse(txtPileD.Text); }
			catch { System.Windows.Forms.MessageBox.Show("Input number Error","VERSAT-P3D WARNING"); return; }
					gridx[1] = 0;
			// The x spacings shrink from 9 to 1.5 diameters and end at 32·pileda; with pileda 0.5
			// the coordinates are 0, 4.5, 7.5, 10, 12, 13.5, 14.5, 15.25, 16.
			gridx[2] = gridx[1]+9*pileda;
			gridx[3] = gridx[2]+6*pileda;
			gridx[4] = gridx[3]+5*pileda;
			gridx[5] = gridx[4]+4*pileda;
			gridx[6] = gridx[5]+3*pileda;
			gridx[7] = gridx[6]+2*pileda;
			gridx[8] = gridx[7]+1.5*pileda;
			gridx[9] = gridx[8]+1.5*pileda;

			gridy[1] = 0;
			// The y spacings narrow from 10 to 1.5 diameters and widen back symmetrically,
			// spanning 100·pileda with gridy[13] at the centre, 50·pileda.
			gridy[2] = gridy[1]+10*pileda;
			gridy[3] = gridy[2]+8*pileda;
			gridy[4] = gridy[3]+6*pileda;
			gridy[5] = gridy[4]+5*pileda;
			gridy[6] = gridy[5]+4*pileda;
			gridy[7] = gridy[6]+4*pileda;
			gridy[8] = gridy[7]+3*pileda;
			gridy[9] = gridy[8]+3*pileda;
			gridy[10] = gridy[9]+2*pileda;
			gridy[11] = gridy[10]+2*pileda;
			gridy[12] = gridy[11]+1.5*pileda;
			gridy[13] = gridy[12]+1.5*pileda;
			gridy[14] = gridy[13]+1.5*pileda;
			gridy[15] = gridy[14]+1.5*pileda;
			gridy[16] = gridy[15]+2*pileda;
			gridy[17] = gridy[16]+2*pileda;
			gridy[18] = gridy[17]+3*pileda;
			gridy[19] = gridy[18]+3*pileda;
			gridy[20] = gridy[19]+4*pileda;
			gridy[21] = gridy[20]+4*pileda;
			gridy[22] = gridy[21]+5*pileda;
			gridy[23] = gridy[22]+6*pileda;
			gridy[24] = gridy[23]+8*pileda;
			gridy[25] = gridy[24]+10*pileda;

			iop_grid=1;
			// Only x and y are rebound; the z table is left as it was.
			binding(nx0,ny0,gridx,gridy);
		}


		private void radioHighFreq_Click(object sender, System.EventArgs e)
		{
			nx0 = 10; ny0 = 19;
			try { pileda = double.Parse(txtPileD.Text); }
			catch { System.Windows.Forms.MessageBox.Show("Input number Error","VERSAT-P3D WARNING"); return; }
			gridx[1] = 0;
			gridy[1] = 0;
			// The spacing is a uniform 2·pileda, giving 9 x and 18 y spacings; with pileda 0.5 the
			// last x is 9 and the last y is 18.
			for(int j=2;j<=10;j=j+1)
			{
				gridx[j] = gridx[j-1]+2*pileda;
			}
			for(int j=2;j<=19;j=j+1)
			{
				gridy[j] = gridy[j-1]+2*pileda;
			}

			iop_grid=2;
			binding(nx0,ny0,gridx,gridy);
		}
	}
}
