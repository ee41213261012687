/*
 * Shows a 3D mesh in two grids: one row per node with type and coordinates, and one row per
 * element with type, material unit and eight node numbers. The constructor builds each parent
 * table and a one-column child table tied to it by a relation on the row number. It fills both
 * from the caller's arrays, starting at index 1, then binds each grid to its parent table by name.
 * A type code that isn't recognized leaves the type cell empty. A failure while filling shows a
 * warning and keeps the rows already added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace versat_p3d_2010
{
	/// <summary>
	/// Summary description for frm3Ddata.
	/// </summary>
	public class frm3Ddata : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.Button cmdOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// myDataSet holds the node tables and myDataSet2 the element tables; the unnamed tables
		/// exist only as the child end of each relation.
		/// </summary>
		private System.Data.DataSet myDataSet = new System.Data.DataSet("myDataSet");
		public  System.Data.DataTable table = new System.Data.DataTable("ListNode");
		public  System.Data.DataTable table2 = new System.Data.DataTable();
		System.Data.DataRow row1;
		System.Data.DataRow row2;
		private System.Data.DataSet myDataSet2 = new System.Data.DataSet("myDataSet2");
		public System.Data.DataTable table3 = new System.Data.DataTable("ListElem");
		public  System.Data.DataTable table4 = new System.Data.DataTable();

		/// <summary>
		/// Arrays are read from index 1 up to the count and row 0 is ignored. So xyz_node and
		/// ndtype need node3d+1 rows, and ico needs ne3d+1 rows of at least 10 columns.
		/// </summary>
		public frm3Ddata(int node3d,int ne3d,int[,] ico,int[] ndtype,double[,] xyz_node)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Create table
			System.Data.DataColumn column;
			
			// list node
			// Create table
			column = new System.Data.DataColumn(" node ",typeof(int));
			table.Columns.Add(column); 
			column = new System.Data.DataColumn("NodeType",typeof(string));
			table.Columns.Add(column);
			column = new System.Data.DataColumn("X-Coor ",typeof(double));
			table.Columns.Add(column);
			column = new System.Data.DataColumn("Y-Coor ",typeof(double));
			table.Columns.Add(column);
			column = new System.Data.DataColumn("Z-Coor ",typeof(double));
			table.Columns.Add(column);
			// Create table
			column = new System.Data.DataColumn(" node ",typeof(int));
			table2.Columns.Add(column); 
			// Create DataSet
			myDataSet.Tables.Add(table);
			myDataSet.Tables.Add(table2);
			// Create relationship
			System.Data.DataRelation relation1 = new System.Data.DataRelation("listNode",table.Columns[" node "],table2.Columns[" node "]);
			// Adding the relation also puts a unique key on the parent column and a foreign key on
			// the child, so each child number must already exist in the parent table.
			myDataSet.Relations.Add(relation1);

			// The table is new, so the count is 0 and the loop does nothing. Otherwise, deleting
			// index 0 each time would remove never-accepted rows one by one.
			int iprec = table.Rows.Count;
			int j4;
			for(j4=1;j4<=iprec;j4=j4+1)
			{
				table.Rows[0].Delete();
			}
			try
			{
				for(j4=1;j4<=node3d;j4=j4+1)
				{
					row1 = table.NewRow();
					row1[" node "] = j4;
					row1["X-Coor "] = xyz_node[j4,0];
					row1["Y-Coor "] = xyz_node[j4,1];
					row1["Z-Coor "] = xyz_node[j4,2];
					// Codes other than 3, 4 and 0 set no type, so the cell stays null; for
					// example, ndtype[j4] = 5 leaves NodeType empty.
					if(ndtype[j4] == 3)row1["NodeType"] = "soil";
					if(ndtype[j4] == 4)row1["NodeType"] = "PileNode";
					if(ndtype[j4] == 0)row1["NodeType"] = "void";
					// The parent row goes in before its child so the foreign key finds the node
					// number.
					table.Rows.Add(row1);
					row2 = table2.NewRow();
					row2[" node "] = j4;
					table2.Rows.Add(row2);
				}
			}
			catch
			{
				// Catches any exception, such as an array shorter than the count; rows added
				// before it stay, and the grid is still bound below.
				System.Windows.Forms.MessageBox.Show("ERROR in listing 3D nodes","VERSAT-P3D WARNING");
			}					

			// Binding by the name ListNode shows the parent table only.
			dataGrid1.SetDataBinding(this.myDataSet, "ListNode");
			// list element
			// Create table
			column = new System.Data.DataColumn(" Elem ",typeof(int));
			table3.Columns.Add(column); 
			column = new System.Data.DataColumn("ElemType",typeof(string));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("MatUnit",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node1",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node2",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node3",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node4",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node5",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node6",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node7",typeof(int));
			table3.Columns.Add(column);
			column = new System.Data.DataColumn("Node8",typeof(int));
			table3.Columns.Add(column);
			// Create table
			column = new System.Data.DataColumn(" Elem ",typeof(int));
			table4.Columns.Add(column); 
			// Create DataSet
			myDataSet2.Tables.Add(table3);
			myDataSet2.Tables.Add(table4);
			// Create relationship
			System.Data.DataRelation relation2 = new System.Data.DataRelation("listElem",table3.Columns[" Elem "],table4.Columns[" Elem "]);
			myDataSet2.Relations.Add(relation2);

			iprec = table3.Rows.Count;
			for(int j5=1;j5<=iprec;j5=j5+1)
			{
				table3.Rows[0].Delete();
			}
			try
			{
				for(int j5=1;j5<=ne3d;j5=j5+1)
				{
					row1 = table3.NewRow();
					row1[" Elem "] = j5;

					// Codes 10, 4 and 9 map to soil, 4-beam and 1-beam; any other code leaves
					// ElemType null.
					if(ico[j5,0] == 10)
						row1["ElemType"] = "soil";
					if(ico[j5,0] == 4)
						row1["ElemType"] = "4-beam";
					if(ico[j5,0] == 9)
						row1["ElemType"] = "1-beam";

					// Columns 1 to 9 of ico fill MatUnit and Node1 to Node8 in order, without
					// checking the node numbers against node3d.
					row1["MatUnit"] = ico[j5,1];
					row1["Node1"] = ico[j5,2];
					row1["Node2"] = ico[j5,3];
					row1["Node3"] = ico[j5,4];
					row1["Node4"] = ico[j5,5];
					row1["Node5"] = ico[j5,6];
					row1["Node6"] = ico[j5,7];
					row1["Node7"] = ico[j5,8];
					row1["Node8"] = ico[j5,9];

					table3.Rows.Add(row1);
					row2 = table4.NewRow();
					row2[" Elem "] = j5;
					table4.Rows.Add(row2);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("ERROR in listing 3D elements","VERSAT-P3D WARNING");
			}
			dataGrid2.SetDataBinding(this.myDataSet2, "ListElem");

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
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.cmdOK = new System.Windows.Forms.Button();
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.CaptionText = "List of Node Data";
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0,0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.PreferredColumnWidth = 50;
			this.dataGrid1.Size = new System.Drawing.Size(310,592);
			this.dataGrid1.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = System.Drawing.Color.LimeGreen;
			this.cmdOK.Location = new System.Drawing.Point(816,600);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(88,30);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "CLOSE";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// dataGrid2
			// 
			this.dataGrid2.CaptionText = "List of Element Data";
			this.dataGrid2.DataMember = "";
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(304,0);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.PreferredColumnWidth = 50;
			this.dataGrid2.Size = new System.Drawing.Size(630,592);
			this.dataGrid2.TabIndex = 8;
			// 
			// frm3Ddata
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5,13);
			this.ClientSize = new System.Drawing.Size(930,644);
			this.Controls.Add(this.dataGrid2);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.dataGrid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frm3Ddata";
			this.Text = "3D Finite Element Data  (for view only!)        NOTE: To view,  save and re-load the data.";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes without setting a DialogResult.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
