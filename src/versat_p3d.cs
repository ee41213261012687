/*
 * Collects the inputs for a 3D finite element model of piles in layered soil, draws an oblique
 * view of the model, and reads and writes the model as a comma-separated .p3d text file. Menu
 * handlers open dialogs and copy the results into the form's fields, which every method shares.
 * Grid spacings become cumulative coordinates in gridx, gridy and gridz, and each pile becomes a
 * row of p_mxyz. pilearr must run after the grid or piles change: it inserts extra lines around
 * pile lines and recounts nodes, elements, unknowns and band width. Saving calls pilearr and then
 * mshp4d, which writes the element and node tables. Painting and printing both draw through
 * draw_graphics, which maps model coordinates to pixels with SetPoint and the static window
 * bounds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Globalization;

namespace versat_p3d_2010
{
	/// <summary>
	/// Most arrays in this form are used from index 1 upward and leave slot 0 unused, except
	/// columns such as p_mxyz[*,0] and ico[*,0] that carry data.
	/// </summary>
	public class versat_p3d : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Array capacities: maxdx, maxdy and maxdz size the grid line arrays, maxdp the pile flags
		/// per grid point or cell, and maxnodes the per-node arrays.
		/// </summary>
		const int maxdx = 100, maxdy = 200, maxdz = 200, ndmax = 20000;
		const int nemax = 20000, maxdp = 20000, maxndp = 10000, maxnep = 10000;
		const int nmmax = 500, nmpmax = 500, maxpile = 10000;
		const int mxnfix = 20000, maxtxt = 1000, maxnodes = 300300;
		/// <summary>
		/// maxak, mband and mnet size no array; they are only compared with aksize, lband and nnet
		/// in the status bar and the closing prompt.
		/// </summary>
		const int maxak = 116000000, mband = 1600,mnet=72880;

		int i_colorb,ichang,nmat,nopile,node3d,ne3d,nx0,ny0,nz0;
		int index_piletype,imode,kimp,irock,isym,node0,nfix,nomeg;
		int nmass,nrvsub,nlod,nodmass,iopeq,nnpout,num_perline,npoint,nc;
		/// <summary>
		/// ndtype holds one type per node: mshp4d starts every node at 3, marks pile nodes 4 and
		/// drops nodes above the soil to 0, and pilearr gives type 4 two unknowns, type 3 one and
		/// type 0 none.
		/// </summary>
		int[] nodfix= new int[mxnfix], ndtype = new int[maxnodes];//[num. of nodes+1]; 
		double gacce,unitww,pa,pileda,xmax0,ymax0,xsym,ysym,zsoil,z_cap;
		/// <summary>
		/// Node coordinates as read from a .p3d file; they are only passed on to frm3Ddata for
		/// display.
		/// </summary>
		double[,] xyz_node = new double[maxnodes,3];//[no_nodes+1,3];
		/// <summary>
		/// Element table as read from a file: column 0 is the element type, column 1 the material,
		/// columns 2 to 9 the eight node numbers that pilearr scans for band width.
		/// </summary>
		int[,] ico = new int[maxnodes,10];
		/// <summary>
		/// Cumulative grid coordinates, with slot 1 always 0 after menu3DGrid; gridz[nz0] is the
		/// top level from which pile lengths are measured.
		/// </summary>
		double[] gridx= new double[maxdx], gridy= new double[maxdy],gridz= new double[maxdz];
		/// <summary>
		/// igridx and igridy start as 0/1 flags for grid lines that carry piles; pilearr overwrites
		/// a flagged entry with its running count of flagged lines. igridp flags a pile at grid
		/// point (ix-1)*ny0+iy.
		/// </summary>
		int[] igridx= new int[maxdx],igridy= new int[maxdy],igridp= new int[maxdp];
		/// <summary>
		/// Pile flag per grid cell at (ix-1)*(ny0-1)+iy, used by pile type 2, which puts piles at
		/// cell centres.
		/// </summary>
		int[] ielemp= new int[maxdp];
		/// <summary>
		/// Column 3 holds the pile length measured down from gridz[nz0], snapped to a grid level by
		/// callPiles1 and callPiles2.
		/// </summary>
		double[,] p_mxyz= new double[maxndp,4];	//[pile, (mat., x, y)]
		/// <summary>
		/// Columns 1 to 12 hold the properties of each material number; mgroup marks a material 5
		/// for pile and 3 for soil, and laymat[j] is the material of the layer ending at gridz[j].
		/// </summary>
		double[,] emat= new double[nmmax,13];	//[no.list-mat.,properties of mat.]
		int[] mgroup= new int[nmmax],laymat= new int[nmmax];
		double shear0,mom0, omeg0,domeg, dtime,fampl,ampl,freq,theta1;
		/// <summary>
		/// Tolerance of rel: values closer than this compare as equal.
		/// </summary>
		double sort_limit = .0001;
		/// <summary>
		/// When 1, a mouse click asks for a text label and stores it; toolbar buttons 1 and 2 set
		/// it to 0 and 1.
		/// </summary>
		int drawop1;

		/// <summary>
		/// txtno counts the labels; txtxy[i,1] and txtxy[i,2] are the label's model coordinates and
		/// txtxy[i,3] its font size.
		/// </summary>
		int txtno,fontsize_txt;
		double[,] txtxy= new double[maxtxt+1,4];
		string[] txt= new string[maxtxt+1];
		int point_size,fontsize_number;
		/// <summary>
		/// Each plt flag set to 1 turns on one part of the drawing in draw_graphics.
		/// </summary>
		int plt3d,pltxoy,pltyoz,pltxoz,pltposition,pltcap,pltpileag,pltpilewg,pltaxis,pltmat,pltsym;
		double snap_x_limit,snap_y_limit;
		/// <summary>
		/// Angle in radians of the oblique x axis in the drawing; the default set in the Load
		/// handler is 45 degrees.
		/// </summary>
		double theta;

		string title,eqtitle;
		double[] pmass= new double[10];
		/// <summary>
		/// nx1 and ny1 count grid lines after pilearr adds pile edge lines, nz1 is the top level
		/// kept for soil, nnet the number of unknowns, lband the band width and aksize their
		/// product.
		/// </summary>
		int nx1, ny1, nz1,nnet,lband,aksize;
		/// <summary>
		/// Grid coordinates after pilearr inserts the two pile edge lines around each flagged line.
		/// </summary>
		double[] gridx1= new double[maxdx],gridy1= new double[maxdy];

		/// <summary>
		/// Set only from frmSave_p3d; menuSaveData_Click opens the save dialog only when it is
		/// true.
		/// </summary>
		bool authorization;
		/// <summary>
		/// Integers written into and read back from the .p3d file; mshp4d derives n_code1 to
		/// n_code3 from a_code1 to a_code3, and saving derives n_code4 from a_code4.
		/// </summary>
		int n_code1,n_code2,n_code3,n_code4;
		double a_code1,a_code2,a_code3,a_code4;

		Color colorb, colorf;
		Color colortxt;
		/// <summary>
		/// Fill colour per material number; draw_graphics indexes it with laymat and p_mxyz[*,0].
		/// </summary>
		Color[]  color_mat= new Color[nmmax+1];
		/// <summary>
		/// Slots 1 to 99 are copied from the shaking dialog and written ten per line when imode is
		/// 2.
		/// </summary>
		int[] npout = new int[100];
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuNew;
		private System.Windows.Forms.MenuItem menuLoadData;
		private System.Windows.Forms.MenuItem menuSaveData;
		private System.Windows.Forms.MenuItem menuSaveDrawing;
		private System.Windows.Forms.MenuItem menuPrintDrawing;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuSetScale;
		private System.Windows.Forms.MenuItem menuPileSetting;
		private System.Windows.Forms.MenuItem menuSaveSetting;
		private System.Windows.Forms.MenuItem menuLoadSetting;

		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menu3DGrid;
		private System.Windows.Forms.MenuItem menuPiles;
		private System.Windows.Forms.MenuItem menuPileSoilProp;
		private System.Windows.Forms.MenuItem menuGeneral_para;
		private System.Windows.Forms.MenuItem menuShaking;
		private System.Windows.Forms.MenuItem menuViewOpt;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.OpenFileDialog openFileP3d;
		private System.Windows.Forms.SaveFileDialog saveFileP3d;
		private System.Windows.Forms.OpenFileDialog openFileSetting;
		private System.Windows.Forms.SaveFileDialog saveFileSetting;
		private System.Windows.Forms.SaveFileDialog saveFileDraw;
		/// <summary>
		/// Visible model rectangle in model units. These fields are static because the static GetXY
		/// and SetPoint read them.
		/// </summary>
		static double win_xmin=0,win_ymin=0,win_xmax=0,win_ymax=0;
		/// <summary>
		/// Pixel size of the current drawing surface; Paint, Resize and PrintPage overwrite it, so
		/// printing leaves the page size in place until the next paint.
		/// </summary>
		static double winwidth,winheight;
		Image img0;
		private System.Drawing.Printing.PrintDocument printGraph;
		private System.Windows.Forms.PrintDialog printerGraph;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton0;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;

		private System.Windows.Forms.Label lblxy;


		public versat_p3d()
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
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuNew = new System.Windows.Forms.MenuItem();
			this.menuLoadData = new System.Windows.Forms.MenuItem();
			this.menuSaveData = new System.Windows.Forms.MenuItem();
			this.menuSaveDrawing = new System.Windows.Forms.MenuItem();
			this.menuPrintDrawing = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuSetScale = new System.Windows.Forms.MenuItem();
			this.menuPileSetting = new System.Windows.Forms.MenuItem();
			this.menuSaveSetting = new System.Windows.Forms.MenuItem();
			this.menuLoadSetting = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menu3DGrid = new System.Windows.Forms.MenuItem();
			this.menuPiles = new System.Windows.Forms.MenuItem();
			this.menuPileSoilProp = new System.Windows.Forms.MenuItem();
			this.menuGeneral_para = new System.Windows.Forms.MenuItem();
			this.menuShaking = new System.Windows.Forms.MenuItem();
			this.menuViewOpt = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.openFileP3d = new System.Windows.Forms.OpenFileDialog();
			this.saveFileP3d = new System.Windows.Forms.SaveFileDialog();
			this.openFileSetting = new System.Windows.Forms.OpenFileDialog();
			this.saveFileSetting = new System.Windows.Forms.SaveFileDialog();
			this.saveFileDraw = new System.Windows.Forms.SaveFileDialog();
			this.printGraph = new System.Drawing.Printing.PrintDocument();
			this.printerGraph = new System.Windows.Forms.PrintDialog();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton0 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.lblxy = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem2,
																					  this.menuItem12,
																					  this.menuViewOpt,
																					  this.menuItem24});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuNew,
																					  this.menuLoadData,
																					  this.menuSaveData,
																					  this.menuSaveDrawing,
																					  this.menuPrintDrawing,
																					  this.menuExit});
			this.menuItem1.Text = "FILE";
			// 
			// menuNew
			// 
			this.menuNew.Index = 0;
			this.menuNew.Text = "NEW";
			this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
			// 
			// menuLoadData
			// 
			this.menuLoadData.Index = 1;
			this.menuLoadData.Text = "LOAD DATA";
			this.menuLoadData.Click += new System.EventHandler(this.menuLoadData_Click);
			// 
			// menuSaveData
			// 
			this.menuSaveData.Index = 2;
			this.menuSaveData.Text = "SAVE DATA";
			this.menuSaveData.Click += new System.EventHandler(this.menuSaveData_Click);
			// 
			// menuSaveDrawing
			// 
			this.menuSaveDrawing.Index = 3;
			this.menuSaveDrawing.Text = "SAVE AN IMAGE";
			this.menuSaveDrawing.Click += new System.EventHandler(this.menuSaveDrawing_Click);
			// 
			// menuPrintDrawing
			// 
			this.menuPrintDrawing.Index = 4;
			this.menuPrintDrawing.Text = "PRING DRAWING";
			this.menuPrintDrawing.Click += new System.EventHandler(this.menuPrintDrawing_Click);
			// 
			// menuExit
			// 
			this.menuExit.Index = 5;
			this.menuExit.Text = "EXIT";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuSetScale,
																					   this.menuPileSetting,
																					   this.menuSaveSetting,
																					   this.menuLoadSetting});
			this.menuItem2.Text = "SETTING";
			// 
			// menuSetScale
			// 
			this.menuSetScale.Index = 0;
			this.menuSetScale.Text = "SET SCALE";
			this.menuSetScale.Click += new System.EventHandler(this.menuSetScale_Click);
			// 
			// menuPileSetting
			// 
			this.menuPileSetting.Index = 1;
			this.menuPileSetting.Text = "PILE SETTING METHOD";
			this.menuPileSetting.Click += new System.EventHandler(this.menuPileSetting_Click);
			// 
			// menuSaveSetting
			// 
			this.menuSaveSetting.Index = 2;
			this.menuSaveSetting.Text = "SAVE SETTING";
			this.menuSaveSetting.Click += new System.EventHandler(this.menuSaveSetting_Click);
			// 
			// menuLoadSetting
			// 
			this.menuLoadSetting.Index = 3;
			this.menuLoadSetting.Text = "LOAD SETTING";
			this.menuLoadSetting.Click += new System.EventHandler(this.menuLoadSetting_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 2;
			this.menuItem12.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu3DGrid,
																					   this.menuPiles,
																					   this.menuPileSoilProp,
																					   this.menuGeneral_para,
																					   this.menuShaking});
			this.menuItem12.Text = "DEFINE";
			// 
			// menu3DGrid
			// 
			this.menu3DGrid.Index = 0;
			this.menu3DGrid.Text = "3D Finite Element Grid in XoY and Z";
			this.menu3DGrid.Click += new System.EventHandler(this.menu3DGrid_Click);
			// 
			// menuPiles
			// 
			this.menuPiles.Index = 1;
			this.menuPiles.Text = "Pile Length and Unit";
			this.menuPiles.Click += new System.EventHandler(this.menuPiles_Click);
			// 
			// menuPileSoilProp
			// 
			this.menuPileSoilProp.Index = 2;
			this.menuPileSoilProp.Text = "Pile and Soil Properties";
			this.menuPileSoilProp.Click += new System.EventHandler(this.menuPileSoilProp_Click);
			// 
			// menuGeneral_para
			// 
			this.menuGeneral_para.Index = 3;
			this.menuGeneral_para.Text = "Control Parameters";
			this.menuGeneral_para.Click += new System.EventHandler(this.menuGeneral_para_Click);
			// 
			// menuShaking
			// 
			this.menuShaking.Index = 4;
			this.menuShaking.Text = "Setup for Shaking Mode";
			this.menuShaking.Click += new System.EventHandler(this.menuShaking_Click);
			this.menuShaking.Enabled = false;
			// 
			// menuViewOpt
			// 
			this.menuViewOpt.Index = 3;
			this.menuViewOpt.Text = "VIEW OPTIONS";
			this.menuViewOpt.Click += new System.EventHandler(this.menuViewOpt_Click);
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 4;
			this.menuItem24.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuHelp});
			this.menuItem24.Text = "HELP";
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 0;
			this.menuHelp.Text = "Help";
			this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
			// 
			// openFileP3d
			// 
			this.openFileP3d.Filter = "*.p3d|*.p3d";
			this.openFileP3d.Title = "VERSAT-P3D OPEN DATA FILE";
			this.openFileP3d.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileP3d_FileOk);
			// 
			// saveFileP3d
			// 
			this.saveFileP3d.Filter = "*.p3d|*.p3d";
			this.saveFileP3d.Title = "VERSAT-2D SAVE DATA";
			this.saveFileP3d.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileP3d_FileOk);
			// 
			// openFileSetting
			// 
			this.openFileSetting.Filter = "*.log|*.log";
			this.openFileSetting.Title = "VERSAT-2D OPEN SETTING";
			this.openFileSetting.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileSetting_FileOk);
			// 
			// saveFileSetting
			// 
			this.saveFileSetting.Filter = "*.log |*.log";
			this.saveFileSetting.Title = "VERSAT-2D SAVE SETTING";
			this.saveFileSetting.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileSetting_FileOk);
			// 
			// saveFileDraw
			// 
			this.saveFileDraw.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDraw_FileOk);
			// 
			// printGraph
			// 
			this.printGraph.DocumentName = "graph";
			this.printGraph.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printGraph_PrintPage);
			// 
			// printerGraph
			// 
			this.printerGraph.AllowSomePages = true;
			this.printerGraph.Document = this.printGraph;
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton0,
																						this.toolBarButton1,
																						this.toolBarButton2,
																						this.toolBarButton3});
			this.toolBar1.ButtonSize = new System.Drawing.Size(140, 24);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(943, 28);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton0
			// 
			this.toolBarButton0.Name = "toolBarButton0";
			this.toolBarButton0.Text = "View 3D FE data";
			this.toolBarButton0.ToolTipText = "View 3D data";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Name = "toolBarButton1";
			this.toolBarButton1.Text = "Non Action";
			this.toolBarButton1.ToolTipText = "Non Action";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Name = "toolBarButton2";
			this.toolBarButton2.Text = "Draw Text";
			this.toolBarButton2.ToolTipText = "Draw Text";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Name = "toolBarButton3";
			this.toolBarButton3.Text = "View Model";
			this.toolBarButton3.ToolTipText = "View Model";
			// 
			// lblxy
			// 
			this.lblxy.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.lblxy.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblxy.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblxy.Location = new System.Drawing.Point(0, 225);
			this.lblxy.Name = "lblxy";
			this.lblxy.Size = new System.Drawing.Size(943, 16);
			this.lblxy.TabIndex = 4;
			this.lblxy.Text = "this is initial text in lblxy";
			// 
			// versat_p3d
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(943, 241);
			this.Controls.Add(this.lblxy);
			this.Controls.Add(this.toolBar1);
			this.Menu = this.mainMenu1;
			this.Name = "versat_p3d";
			this.Text = "VERSAT-P3D Processor: Input Windows for Dynamic 3D Finite Element Analysis of Sin" +
				"gle Piles and Pile Group";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.versat_p3d_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.versat_p3d_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.versat_p3d_MouseDown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.versat_p3d_FormClosing);
			this.Resize += new System.EventHandler(this.versat_p3d_Resize);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.versat_p3d_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// Sets up a new model: a 500 by 400 view centred on the origin, one grid line per
		/// direction, material 1 as pile and material 2 as soil, and every view flag on except
		/// pltxoy, pltpileag, pltpilewg and pltsym.
		/// </summary>
		private void versat_p3d_Load(object sender, System.EventArgs e)
		{
			winwidth = this.Width;
			winheight = this.Height;
			win_xmin= -250;				 
			win_ymin=-200;
			win_xmax=250;
			win_ymax=200;
			// With the default bounds this gives 500/200 = 2.5 and 400/100 = 4 model units.
			snap_x_limit=Math.Abs(win_xmax-win_xmin)/200;
			snap_y_limit=Math.Abs(win_ymax-win_ymin)/100;
			title="Problem Title";
			gacce=9.81;
			unitww=9.81;	//[kN/m3 or lbf/ft3]for soil unit weights;
			pa =101.3;
			ichang=1;	//	0:soil=rock ; 1: rock not equal soil
			index_piletype=1;	//1:rectangular; 2:layout of prestress piles without cap[8,5];3: general layout of piles;
			irock=1;
			nx0=1;		//#point for defining grid of xoy plane in plan
			ny0=1;
			nz0=1;		// #point for defining .grid of z
			pileda=.5;	//diameter of pile
			nmat=2;		//number of different materials
			// Group 5 marks a pile material and group 3 a soil material, the same codes
			// menuPileSoilProp_Click assigns.
			mgroup[1]=5; mgroup[2]=3;
			emat[1,1]=100000.0; emat[1,2]=1; emat[1,5]=25; emat[1,9]=3.0; 
			emat[1,3]=.05; emat[1,6]=.5; emat[1,7]=0; emat[1,8]=0;
			emat[2,2]=1000; emat[2,7]=.48; emat[2,3]=20; emat[2,9]=5; 
			emat[2,6]=1; emat[2,4]=1; emat[2,5]=1000; emat[2,8]=2000;
			i_colorb=0;
			colorb = Color.White; colorf = Color.Black;colortxt= Color.Black;
			color_mat[1]= Color.Yellow;	color_mat[2]= Color.Red;color_mat[3]= Color.Blue;
			color_mat[4]= Color.Green;color_mat[5]= Color.Orange; color_mat[6]= Color.DarkBlue;
			color_mat[7]= Color.Brown; color_mat[8]= Color.LightBlue; color_mat[9]= Color.Purple;
			color_mat[10]= Color.GreenYellow; color_mat[11]= Color.Gold;color_mat[12]= Color.Orchid;
			color_mat[13]= Color.Pink; color_mat[14]= Color.Cyan; color_mat[15]= Color.Chocolate;
			color_mat[16]= Color.DarkSlateGray; color_mat[17]= Color.BlanchedAlmond;
			color_mat[18]= Color.Silver;
			// color_mat has nmmax+1 slots, so material numbers 19 up to nmmax inclusive all share
			// dim gray.
			for(int n=19;n <=nmmax;n++) { color_mat[n]= Color.DimGray; }
			// The marker size grows with the window, for example 4 pixels on a 1200 pixel wide
			// form.
			point_size=(int)(winwidth/300);
			plt3d=1;
			pltyoz=1;
			pltxoz=1;
			pltmat=1;
			pltaxis=1;
			pltcap=1;
			pltposition=1;
			theta= .7853981625;
			fontsize_txt=12;
			fontsize_number=9;
		}
		/// <summary>
		/// Converts a pixel to model coordinates, with y flipped because screen y grows downward.
		/// Example: width 1000 and bounds -250..250 give dx = 0.5, so pixel X = 100 maps to x =
		/// -200; pixel Y = 0 maps to win_ymax.
		/// </summary>
		public static void GetXY (Point p, ref double x, ref double y)
		{
			double dx = (win_xmax - win_xmin) / winwidth;
			double dy = (win_ymax - win_ymin) / winheight;
			x = win_xmin + dx*p.X;	// xy = data coordinates
			y = win_ymax - dy*p.Y;
		}
		/// <summary>
		/// Inverse of GetXY; the cast truncates toward zero. Example: with the bounds above, x = 0
		/// maps to (0+250)/0.5 = pixel 500.
		/// </summary>
		public static void SetPoint (ref Point p, double x, double y)
		{
			double dx = (win_xmax - win_xmin) / winwidth;
			double dy = (win_ymax - win_ymin) / winheight;
			p.X = (int)((x - win_xmin)/dx);
			p.Y = (int)((win_ymax - y)/dy);
		}
		/// <summary>
		/// Three-way comparison with tolerance sort_limit: rel(1.00005, 1.0) is 0, rel(1, 2) is -1
		/// and rel(2, 1) is 1.
		/// </summary>
		public int rel (double a1, double a2)
		{
			if (Math.Abs(a1-a2)<= sort_limit) return 0;
			else if (a1 < a2) return -1;
			else return 1;
		}

		/// <summary>
		/// Marks the clicked point with a red circle and, in text mode, records a label at the
		/// clicked model coordinates.
		/// </summary>
		private void versat_p3d_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Graphics g=this.CreateGraphics();
			SolidBrush solidBrushtxt= new SolidBrush(colortxt);
			Font fonttxt= new Font("Arial",fontsize_txt);
			Pen PenRed=new Pen(Color.Red,4);
			Point cursor=new Point(0,0);
			double x=0, y=0;
			snap_x_limit=Math.Abs(win_xmax-win_xmin)/200;
			snap_y_limit=Math.Abs(win_ymax-win_ymin)/100;
			cursor.X = e.X; cursor.Y = e.Y;
			GetXY (cursor, ref x, ref y);
			// The rectangle starts at the cursor and spans the whole window size, so DrawString
			// does not wrap the text.
			Rectangle rectangle1=new Rectangle(cursor, new Size((int)winwidth,(int)winheight));
			Rectangle rectpoint=new Rectangle(cursor, new Size(point_size,point_size));
			g.DrawArc (PenRed,rectpoint,0,360);
			// Labels are capped at 500; a click past that keeps txtno at 500 and returns without
			// asking for text.
			if(drawop1==1)
			{	txtno=txtno+1;if(txtno>500) {txtno=500; return;}
				// The font size current at the click is stored with the label, so later redraws
				// keep each label's own size.
				txtxy[txtno,1]=x;txtxy[txtno,2]=y; txtxy[txtno,3]= fontsize_txt;
				frmTextInp dlg1 = new frmTextInp("TYPE TEXT HERE");
				if(dlg1.ShowDialog(this)==DialogResult.OK)
				{	txt[txtno]=dlg1.txtin;	}
				// This draws straight onto the window; repaints redraw the stored labels through
				// draw_graphics.
				g.DrawString (txt[txtno],fonttxt,solidBrushtxt,rectangle1);
			}
		}			
		
		/// <summary>
		/// Shows the model size counters against their capacities plus the cursor position. The
		/// horizontal model coordinate is shown as Y and the vertical as Z, because draw_graphics
		/// plots gridy across and gridz up.
		/// </summary>
		private void versat_p3d_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point cursor=new Point(0,0);
			double x=0, y=0;
			cursor.X = e.X; cursor.Y = e.Y;
			GetXY (cursor, ref x, ref y);
			lblxy.Text = "number of disp./rot. = "+ nnet.ToString() +"(max nnet=" + mnet.ToString() + 
				"}; band width=" + lband.ToString() + "(max lband=" + mband.ToString() + "}; model size=" + aksize.ToString()
				+ "(maxak=" + maxak.ToString()+ "; Y=" + x.ToString()+"; Z=" + y.ToString()+"     "+title;
		}

		private void versat_p3d_Resize(object sender, System.EventArgs e)
		{
			// A minimized form keeps its last real size, so the status label and the coordinate
			// mapping do not collapse to zero.
			if(WindowState!=FormWindowState.Minimized)
			{winwidth = this.Width;   winheight= this.Height;}
			lblxy.Width = (int)winwidth;lblxy.Height = (int)winheight/40;
		}

		private void versat_p3d_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			string window_title= "CLOSING VERSAT-P3D PROCESSOR?";
			// The prompt turns into an error warning when any of aksize, lband or nnet exceeds its
			// capacity.
			if(aksize> maxak | lband > mband | nnet > mnet)
			{window_title= "ERROR: Model size exceeding capacity!! Closing?";}
			// The form's DialogResult property holds the answer; choosing No cancels the close.
			DialogResult = MessageBox.Show(window_title,"SAVE FILES BEFORE THIS ACTION! ",MessageBoxButtons.YesNo);
			if(DialogResult.Equals (System.Windows.Forms.DialogResult.No))  { e.Cancel=true;}
		}

		/// <summary>
		/// A new model is started by closing the form, which passes through the same confirmation
		/// prompt.
		/// </summary>
		private void menuNew_Click(object sender, System.EventArgs e)
		{	Close();	}

		/// <summary>
		/// The file is read in openFileP3d_FileOk once the user confirms a file.
		/// </summary>
		private void menuLoadData_Click(object sender, System.EventArgs e)
		{	openFileP3d.ShowDialog();	}

		/// <summary>
		/// The save dialog opens only if frmSave_p3d returns OK and reports authorization; an
		/// exception from that dialog is swallowed and leaves authorization false.
		/// </summary>
		private void menuSaveData_Click(object sender, System.EventArgs e)
		{	
			authorization= false;
			frmSave_p3d dlg=new frmSave_p3d();
			try
			{
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{	authorization= dlg.authorization; }
			}
			catch{}
			dlg.Dispose();
			if(!authorization) return;
			saveFileP3d.ShowDialog();	
		}

		private void menuSaveDrawing_Click(object sender, System.EventArgs e)
		{
			// The format is chosen in saveFileDraw_FileOk by the ending of the file name, which
			// these filter entries supply.
			saveFileDraw.Filter=
				"*.Emf|*.Emf|*.Bmp|*.Bmp|*.Gif|*.Gif|*.Icon|*.Icon|*.Jpeg|*.Jpeg|*.Wmf|*.Wmf";
			saveFileDraw.ShowDialog();	
		}

		private void menuPrintDrawing_Click(object sender, System.EventArgs e)
		{
			// Cancelling the printer dialog prints nothing.
			if(printerGraph.ShowDialog()!=DialogResult.OK) return;
			printGraph.PrintPage += new System.Drawing.Printing.PrintPageEventHandler (this.printGraph_PrintPage);
			printGraph.Print();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{	Close();}

		/// <summary>
		/// The dialog starts from the current bounds; only OK replaces them, and the view is
		/// redrawn in either case.
		/// </summary>
		private void menuSetScale_Click(object sender, System.EventArgs e)
		{
			frmScale dlg=new frmScale (win_xmin,win_xmax, win_ymin, win_ymax);
			if (dlg.ShowDialog(this)==DialogResult.OK)
			{	win_xmin=dlg.win_xmin; win_xmax=dlg.win_xmax; 
				win_ymin=dlg.win_ymin; win_ymax=dlg.win_ymax; 	}
			dlg.Dispose();
			show_graphics();
		}

		private void menuSaveSetting_Click(object sender, System.EventArgs e)
		{	saveFileSetting.ShowDialog();	}

		private void menuLoadSetting_Click(object sender, System.EventArgs e)
		{	openFileSetting.ShowDialog();}

		/// <summary>
		/// Pile data is cleared only when the chosen pile type differs from the current one; the
		/// same type or a cancel leaves it untouched. pilearr is not run here, so the counts update
		/// the next time piles are defined or the model is saved.
		/// </summary>
		private void menuPileSetting_Click(object sender, System.EventArgs e)
		{	//define piles----------------------------------------------------
			frmPileSetting dlg3= new frmPileSetting(index_piletype);
			if (dlg3.ShowDialog(this)==DialogResult.OK)
			{	if(dlg3.index_piletype != index_piletype) 
				{	index_piletype=dlg3.index_piletype;	}
				else{	return;	}
				//set defaut values in index_pile ... etc.
				for(int k=1; k<maxdx; k++)  { igridx[k]=0; }
				for(int k=1; k<maxdy; k++)  { igridy[k]=0; }
				for(int k=1; k<maxdp; k++)  { igridp[k]=0; }
				for(int k=1; k<maxdp; k++)  { ielemp[k]=0; }
				for(int k=1; k<=nopile; k++)
				{	for(int j=0; j<=3; j++)	{	p_mxyz[k,j]=0;}	}
				nopile=0;
			}
		}

		/// <summary>
		/// Reads grid spacings from the dialog tables and accumulates them into coordinates, then
		/// sets up a starting pile and recomputes the expanded grid.
		/// </summary>
		private void menu3DGrid_Click(object sender, System.EventArgs e)
		{	//define 3D grid---------------------------------------------------
			frmXoyGrid dlg1 = new frmXoyGrid(nx0,ny0,nz0,laymat,gridx,gridy,gridz,pileda,
				zsoil);	//zsoil:depth from top to level of gap removal between z- soil and pile foundation
			try
			{
				if(dlg1.ShowDialog(this)==DialogResult.OK)
				{
					pileda =dlg1.pileda;
					zsoil =dlg1.zsoil;
					// Each table's column 1 holds spacings, and row 0 is not added because the
					// first line sits at 0. Example: spacings in rows 1 and 2 of 2 and 3 give
					// gridx = 0, 2, 5.
					gridx[1]=0; gridy[1]=0;gridz[1]=0;
					// Math.Max turns an empty table into a single line at coordinate 0.
					nx0=Math.Max(dlg1.tablex.Rows.Count,1);	//NO. OF GRID LINES IN X DIRECTION
					for(int j=2; j<=nx0; j++) {gridx[j]=gridx[j-1]+(double) 
												  dlg1.tablex.Rows[j-1][1];}
					ny0=Math.Max(dlg1.tabley.Rows.Count,1);	//NO. OF GRID LINES IN Y DIRECTION
					for(int j=2; j<=ny0; j++) {gridy[j]=gridy[j-1]+(double) 
												  dlg1.tabley.Rows[j-1][1];}
					nz0=Math.Max(dlg1.tablez.Rows.Count,1);	//NO. OF GRID POINT IN Z DIRECTION
					for(int j=2; j<=nz0; j++)  //LAYER NUMBER
					{	gridz[j]=gridz[j-1]+(double) dlg1.tablez.Rows[j-1][1];
						// Column 3 of the z table gives the material of the layer ending at
						// gridz[j].
						laymat[j]= (int)dlg1.tablez.Rows[j-1][3];  	}
					//set initial piles automatically-------------------
					if(dlg1.iop_grid==1)
					{	int ij=8*ny0+13;
						// The index follows the (ix-1)*ny0+iy layout: option 1 starts with one
						// pile at grid point (9,13) and option 2 at (10,10), with the matching x
						// and y lines flagged.
						igridp[ij]=1;igridx[9]=1; igridy[13]=1;	} //1 pile initially
					if(dlg1.iop_grid==2)
					{	int ij=9*ny0+10;
						igridp[ij]=1;igridx[10]=1; igridy[10]=1;	} //1 pile initially
					// Recomputes the expanded grid and the node and element counts for the new
					// grid and pile.
					pilearr();
					dlg1.Dispose();
				}//if(dlg1.ShowDialog(this)==DialogResult.OK)
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
		}

		/// <summary>
		/// Types 1 and 3 place piles on grid points and share a dialog; type 2 places them at cell
		/// centres.
		/// </summary>
		private void menuPiles_Click(object sender, System.EventArgs e)
		{	if(index_piletype ==1 || index_piletype==3) {callPiles1();}
			if(index_piletype ==2) {callPiles2();}}

		/// <summary>
		/// The dialog table has one row per grid point in the order (j-1)*ny0+k; column 3 holds "Y"
		/// for a pile, column 4 its length and column 5 its material.
		/// </summary>
		private void callPiles1()
		{	//define piles--------------------------------------------
			frmPiles dlg = new frmPiles(index_piletype,nx0, ny0,gridx, gridy, 
				nopile,p_mxyz,igridp);
			try
			{
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{
					// The pile list is rebuilt from scratch on each OK, so pile numbers run from 1
					// in scan order.
					nopile=0;
					// Type 1 sets the grid line flags from the piles marked below, so a removed pile leaves none.
					if( index_piletype ==1){	for(int k=1; k<maxdx; k++)  { igridx[k]=0; }
						for(int k=1; k<maxdy; k++)  { igridy[k]=0; }	}
					// Piles are numbered x-major, then y; the type 3 loop in mshp4d scans in the
					// same order to find each pile's p_mxyz row.
					for(int j=1; j<=nx0; j++)	{
					  for(int k=1; k<=ny0; k++)		{
						int ij=(j-1)*ny0+k;  igridp[ij]= 0;
						if((string) dlg.table.Rows[ij-1][3]=="Y")
						{	nopile=nopile+1;
							p_mxyz[nopile,0]=(double) dlg.table.Rows[ij-1][5];
							p_mxyz[nopile,3]=(double) dlg.table.Rows[ij-1][4];
							p_mxyz[nopile,1]=gridx[j];
							p_mxyz[nopile,2]=gridy[k];
							// Only type 1 flags grid lines, so only type 1 piles get edge lines
							// from pilearr; type 3 leaves the line flags as they are.
							if( index_piletype ==1){igridx[j]=1;}
							if( index_piletype ==1){igridy[k]=1;}
							igridp[ij]=1;
						}	
					}	}
					// Snaps each length to the depth of the first level whose midpoint depth it
					// reaches. Example: gridz = 0, 5, 10 and length 6: k = 1 needs 7.5 and fails,
					// k = 2 needs 2.5 and passes, so the length becomes 10 - 5 = 5. A length that
					// reaches no level stays as entered.
					for(int j=1; j<=nopile; j++)
					{	for(int k=1; k<=nz0; k++)
						{ if(p_mxyz[j,3] >= gridz[nz0]- 0.5*(gridz[k]+gridz[k+1]))
							{p_mxyz[j,3]= gridz[nz0]- gridz[k]; break;	}	}	}
					pilearr();
				}
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
		}

		/// <summary>
		/// The dialog table has one row per grid cell; a marked cell gets a pile at its centre.
		/// </summary>
		private void callPiles2()
		{	//define piles--------------------------------------------
			frmPiles2 dlg = new frmPiles2(nx0, ny0,gridx, gridy, nopile,p_mxyz,ielemp);
			try
			{
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{
					nopile=0;
					for(int j=1; j<=(nx0-1); j++)	{
						for(int k=1; k<=(ny0-1); k++)		{
							// Cells are numbered (j-1)*(ny0-1)+k, the layout draw_graphics and the
							// file use for ielemp.
							int ij=(j-1)*(ny0-1)+k; ielemp[ij]= 0;
							if((string) dlg.table.Rows[ij-1][3]=="Y")
							{	nopile=nopile+1;
								p_mxyz[nopile,0]=(double) dlg.table.Rows[ij-1][5];
								p_mxyz[nopile,3]=(double) dlg.table.Rows[ij-1][4];
								// Example: a cell between x = 0 and 2 and y = 4 and 6 puts its
								// pile at (1, 5).
								p_mxyz[nopile,1]= .5*(gridx[j]+gridx[j+1]);
								p_mxyz[nopile,2]= .5*(gridy[k]+gridy[k+1]);
								ielemp[ij]= 1;
							}	
						}	}
					for(int j=1; j<=nopile; j++)
					{	for(int k=1; k<=nz0; k++)
						{ if(p_mxyz[j,3] >= gridz[nz0]- 0.5*(gridz[k]+gridz[k+1]))
							{p_mxyz[j,3]= gridz[nz0]- gridz[k]; break;	}	}	}
					pilearr();
				}
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
		}

		/// <summary>
		/// Column 0 of each table gives the material number, so rows fill emat by number, not by
		/// row position; pile rows get group 5 and soil rows group 3.
		/// </summary>
		private void menuPileSoilProp_Click(object sender, System.EventArgs e)
		{	//input soil or pile properties-----------------------------
			frmMatProps dlg=new frmMatProps(nmat, mgroup,emat);
			try
			{
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{
					int k1, k2;
					k2=Math.Max(dlg.tableP.Rows.Count,1);
					for(int j=1; j<=k2; j++)
					{	k1=(int) dlg.tableP.Rows[j-1][0]; mgroup[k1]=5;
						emat[k1,1]=(double) dlg.tableP.Rows[j-1][1]; 
						emat[k1,2]=(double) dlg.tableP.Rows[j-1][2]; 
						emat[k1,5]=(double)dlg.tableP.Rows[j-1][3]; 
						emat[k1,9]=(double)dlg.tableP.Rows[j-1][4]; 
						emat[k1,3]=(double)dlg.tableP.Rows[j-1][5]; 
						// Pile materials take slot 4 equal to slot 3; soil materials read slot 4
						// from their own column.
						emat[k1,4]=emat[k1,3]; 
						emat[k1,6]=(double)dlg.tableP.Rows[j-1][6]; 
						emat[k1,7]=(double)dlg.tableP.Rows[j-1][7]; 
						emat[k1,8]=(double)dlg.tableP.Rows[j-1][8]; 	}
					int k12=Math.Max(dlg.tableS.Rows.Count,1);
					for(int j=1; j<=k12; j++)
					{	int k34=(int) dlg.tableS.Rows[j-1][0]; mgroup[k34]=3;
						emat[k34,2]=(double) dlg.tableS.Rows[j-1][1];
						emat[k34,7]=(double) dlg.tableS.Rows[j-1][2]; 
						emat[k34,3]=(double)dlg.tableS.Rows[j-1][3];
						emat[k34,9]=(double)dlg.tableS.Rows[j-1][4]; 
						emat[k34,6]=(double)dlg.tableS.Rows[j-1][5]; 
						emat[k34,4]=(double)dlg.tableS.Rows[j-1][6]; 
						emat[k34,5]=(double)dlg.tableS.Rows[j-1][7];
						emat[k34,8]=(double)dlg.tableS.Rows[j-1][8]; }
					// nmat becomes the total row count; saving writes materials 1 to nmat, so only
					// numbers in that range are saved.
					nmat=k2+k12;
				}
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
		}

		private void menuGeneral_para_Click(object sender, System.EventArgs e)
		{	//general parameters--------------------------------------------
			frmGeneralpara dlg=new frmGeneralpara(title,ichang, imode,kimp,irock,isym,
				nomeg,gacce,unitww,pa,shear0, mom0,omeg0,domeg);
			try
			{
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{	title=dlg.title;
					ichang =dlg.ichang;	imode =dlg.imode; kimp=dlg.kimp; irock =dlg.irock;
					isym=dlg.isym;	nomeg= dlg.nomeg; gacce =dlg.gacce; unitww =dlg.unitww;
					pa =dlg.pa; shear0 =dlg.shear0; mom0 =dlg.mom0; omeg0 =dlg.omeg0; 
					domeg =dlg.domeg;	dlg.Dispose();	}
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
			// This runs after a cancel too, so the shaking menu always matches the current imode:
			// enabled only for 2.
			menuShaking.Enabled = false;
			if(imode==2) {menuShaking.Enabled = true;}
		}

		/// <summary>
		/// Copies the shaking inputs on OK; nmass becomes 1 only when a mass node is given, and
		/// nrvsub and theta1 are reset to 2 and 1.42 each time.
		/// </summary>
		private void menuShaking_Click(object sender, System.EventArgs e)
		{	frmInpEQ1 dlg= new frmInpEQ1(nlod, nodmass, pmass, iopeq, nnpout, npout, num_perline, 
				nc,npoint,node0, dtime, fampl, ampl,freq,eqtitle);
			if (dlg.ShowDialog(this)==DialogResult.OK)
			{	nmass=0;	nrvsub=2;	theta1=1.42; 
				nlod=dlg.nlod; 	nodmass=dlg.nodmass; 
				if(nodmass>0) {nmass=1;}
				iopeq=dlg.iopeq; nnpout = dlg.nnpout;num_perline=dlg.num_perline;
				npoint = dlg.npoint; dtime = dlg.dtime; fampl = dlg.fampl; ampl = dlg.ampl; 
				freq = dlg.freq; eqtitle = dlg.eqtitle; nc = dlg.nc;
				for(int i=1; i<=99; i++)		{	npout[i]=dlg.npout[i];}
				for(int j =1; j<=9; j++) {pmass[j] = dlg.pmass[j];	}
	}	}

		private void menuViewOpt_Click(object sender, System.EventArgs e)
		{
			frmViewOptions dlg = new frmViewOptions(plt3d,pltxoy,pltyoz,
				pltxoz,pltposition,pltcap,pltpileag,pltpilewg,pltaxis,pltmat,pltsym);
			try
			{
				if(dlg.ShowDialog(this)==DialogResult.OK)
				{
					plt3d =dlg.plt3d; pltxoy =dlg.pltxoy;	pltxoz =dlg.pltxoz; pltyoz =dlg.pltyoz;
					pltcap =dlg.pltcap;pltposition =dlg.pltposition;
					pltpileag =dlg.pltpileag; pltpilewg =dlg.pltpilewg;	pltaxis =dlg.pltaxis;
					pltmat =dlg.pltmat;	pltsym =dlg.pltsym; 
					// The dialog works in degrees; 0.0174532925 is pi/180, so 30 degrees becomes
					// about 0.5236 radians.
					theta=.0174532925 *dlg.theta;		}
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
			show_graphics();
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{	frmAbout dlgh=new frmAbout();
			dlgh.ShowDialog ( this );}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Button 0 shows the element and node tables as read from the last file, 1 and 2
			// switch label placing off and on, and 3 redraws.
			int i = toolBar1.Buttons.IndexOf(e.Button); // Find the index of the button that was clicked
			switch(i)
			{
				case 0 : frm3Ddata dlgx= new frm3Ddata(node3d,ne3d,ico,ndtype,xyz_node);
					dlgx.ShowDialog (this);
					break;
				case 1 : drawop1=0;
					break;
				case 2 : drawop1=1;
					break;
				case 3 :
					show_graphics();
					break;
				default: break;
			}
		}
		public void pilearr()
		{	//pointer array of ICONP, x and y nodal coordinates array gridx and grix1
			int j, nofi=1;
			int [] mfn= new int [maxnodes];
			ymax0=gridy[ny0];
			// With isym 1 the model spans gridx[nx0] and the x symmetry line is at its middle;
			// with isym 0 the last x line is the symmetry plane and the full width is twice it.
			if(isym ==1) {xmax0= gridx[nx0];}
			if(isym ==0) {xmax0= 2.0*gridx[nx0];}
			if(isym ==1) {xsym= gridx[nx0]/2;}
			if(isym ==0) {xsym= gridx[nx0];}
			ysym= gridy[ny0]/2;
			z_cap=gridz[nz0];
			for (int i =1; i<=nx0 ; i++)
			{	if(igridx[i] >0)
				{	igridx[i]=nofi;gridx1[i+nofi-1]=gridx[i]-0.5*pileda;
					// With isym 0, a flagged line lying on the symmetry plane, within 0.01, gets
					// only the inner edge line, and its second line stays on the plane itself.
					if(isym ==0)
					{	if(Math.Abs(gridx[i]-xsym) < .01)
						{ gridx1[i+nofi]=gridx[i];}
						if(Math.Abs(gridx[i]-xsym) >.01)
						{ gridx1[i+nofi]=gridx[i]+0.5*pileda;}
					}
					else{	gridx1[i+nofi]=gridx[i]+ 0.5*pileda;	}
					nofi=nofi+1;	}
				else{gridx1[i+nofi-1]=gridx[i];}
			}	nx1=nx0+nofi-1;
			nofi=1;
			// Same expansion for y, without the symmetry case.
			for (int i =1; i<=ny0 ; i++)
			{	if(igridy[i] >0)
				{	igridy[i]=nofi;gridy1[i+nofi-1]=gridy[i]-.5*pileda;
					gridy1[i+nofi]=gridy[i]+.5*pileda;
					nofi=nofi+1;	}
				else{gridy1[i+nofi-1]=gridy[i];}
				ny1=ny0+nofi-1;
			}
			//automatically arrange layout of piles and their key nodes----------------
			//global no. of ny1,nx1 is used
			node3d=nx1*ny1*nz0;
			// nz1 is the first level whose midpoint with the next level exceeds zsoil, or nz0 if
			// none does. Example: gridz = 0, 5, 10, 12 and zsoil 9 give midpoints 2.5, 7.5 and 11,
			// so nz1 = 3.
			nz1=nz0;
			for (int i=1; i<=nz0-1; i++)
			{	if(0.5*(gridz[i]+gridz[i+1]) > zsoil)
				{	nz1=i;  break;	}	}
			//-----------------------------------------------------
			ne3d=(nx1-1)*(ny1-1)*(nz1-1);
			if(index_piletype!=3)	{ne3d=ne3d +(nz0-nz1)*nopile;}
			else if(index_piletype==3)
			{	for (int i=1; i<=nopile; i++)
				{	for(int j1=1; j1<= nz0-1; j1++)
					{	if(p_mxyz[i,3] >= gridz[nz0]- 0.5*(gridz[j1]+gridz[j1+1]))
						{ne3d=ne3d+1;}}
				}}
			// Numbers the unknowns node by node: mfn[i] is the last number given to node i.
			// Example: ndtype 3, 4, 0, 3 gives mfn 1, 3, 0, 4 and nnet 4.
			nnet=0;
			for (int i=1; i<= node3d; i++)
			{	if(ndtype[i]==0) {mfn[i]=0;continue;}
				nnet=nnet+1;
				if(ndtype[i]==4)	{nnet=nnet+1; }
				mfn[i]=nnet;	}
			// Band width is the largest spread of unknown numbers within one element, plus 3. ico
			// is filled only when a file is read, and ndtype by a file read or mshp4d, so the
			// result follows those tables.
			lband =0;
			for (int i=1;i<=ne3d; i++) 
			{	int ml=0,mu =990000;
				for (j=2;j<=9;j++)
				{	if(mfn[ico[i,j]] !=0)
					{	ml=Math.Max(ml,mfn[ico[i,j]]);
						mu=Math.Min(mu,mfn[ico[i,j]]);	}	}
				lband=Math.Max(ml-mu,lband);	}	lband =lband +3;
			aksize =lband*nnet;
		}

		/// <summary>
		/// Writes the element table and then the node table of the expanded grid, setting node
		/// types along the way, and finally derives node0, nodfix and the code values that
		/// saveFileP3d_FileOk writes next.
		/// </summary>
		public void mshp4d(StreamWriter fw6)
		{	int[] nd1= new int [5];
			int i1=0;
			fw6.WriteLine("{0},{1}",node3d ,ne3d );
			//A-ASSEMBLE JOINT CO-ORDINATE DATA
			//Initilization of nodal point type
			for(int i =1; i <ndtype.Length; i++)
			{ndtype[i]=3;}
			// A model larger than the node arrays gets the header and a message line, and nothing
			// else is written.
			if(node3d > maxnodes)	{
				fw6.WriteLine("{0}", " too many nodes in the 3D model! QUIT!!!");
				return;
			}


			//B- ASSEMBLE ICONP ARRAY
			i1=0;a_code2=0;
			// Nodes are numbered (iz-1)*nx1*ny1 + (ix-1)*ny1 + iy, so y varies fastest. nd1 holds
			// the four lower-y corners of the cell, and +1 gives the neighbour in y. Example: nx1
			// = 4, ny1 = 3, iz = 1, ix = 2, iy = 1 give nd1 = 4, 7, 16, 19.
			for(int iz=1;iz <=nz0-1;iz++)	{	//z index
				for(int ix=1;ix <=nx1-1;ix++)	{	//x index
					for(int iy=1; iy  <=ny1-1; iy++)	{	//y index
						// A cell is a soil brick, type 10, with its layer's material unless a pile
						// claims it below.
						int mi=10, iEL =laymat[iz+1];		
						nd1[1]=(iz-1)*nx1*ny1 +(ix-1)*ny1+iy;
						nd1[2]=(iz-1)*nx1*ny1 +ix*ny1+iy;
						nd1[3]=iz*nx1*ny1 +(ix-1)*ny1+iy;
						nd1[4]=iz*nx1*ny1 +ix*ny1+iy;
						// For types 1 and 2, a cell whose x and y range contains a pile, edges
						// included, at a level the pile reaches becomes a pile element, type 4,
						// with the pile's material, and all eight of its nodes become type 4.
						if(index_piletype!=3)
						{	for(int ip=1; ip<=nopile; ip++)	{	//pile number
								if( gridx1[ix]<=p_mxyz[ip,1] && p_mxyz[ip,1]<=gridx1[ix+1])
								{	if(gridy1[iy]<=p_mxyz[ip,2] && p_mxyz[ip,2]<=gridy1[iy+1]) 
									{	if(p_mxyz[ip,3]>= gridz[nz0]- 
											0.5*(gridz[iz]+gridz[iz+1]))
										{	//First pile element and modify nodal types
											mi=4;iEL =(int) p_mxyz[ip,0];							
											for(int i =1; i <=4; i++)
											{	for(int j=0; j<=1;j++)		{ndtype[nd1[i]+j]=4;}}
										}}}}}
						// A soil cell above zsoil is not written; its top four nodes become type 0
						// unless they already belong to a pile, so pilearr gives them no unknowns.
						if(0.5*(gridz[iz]+gridz[iz+1])> zsoil && mi==10)
						{	//Last soil element and corresponding nodal types		
							if(ndtype[nd1[3]]!=4)  {ndtype[nd1[3]]=0;}
							if(ndtype[nd1[3]+1]!=4)  {ndtype[nd1[3]+1]=0;}
							if(ndtype[nd1[4]]!=4)  {ndtype[nd1[4]]=0;}
							if(ndtype[nd1[4]+1]!=4)  {ndtype[nd1[4]+1]=0;}
						}
						else
						{	i1=i1+1;	a_code2=a_code2+iEL;
							if(mi==10)
							{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
									i1,mi,iEL, nd1[1],nd1[2],nd1[2]+1,nd1[1]+1,
									nd1[3],nd1[4],nd1[4]+1,nd1[3]+1);
							}
							// Pile elements list the same eight nodes as soil bricks, in a
							// different order.
							if(mi==4)
							{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
									i1,mi,iEL, nd1[1],nd1[3],nd1[2],nd1[4],nd1[1]+1, 
									nd1[3]+1,nd1[2]+1,nd1[4]+1);
							}
						}
					}}}		ne3d=i1;
			// Type 3 piles are added as two-node elements of type 9 between a grid point and the
			// one above it; the six unused node slots are written as i1, which is 0 here. Node
			// numbers use nx0 and ny0, which equal nx1 and ny1 when no line is flagged.
			if(index_piletype==3)
			{	nopile=0;i1=0;
				for(int ix=1;ix <=nx0;ix++)	{	//x index
					for(int iy=1; iy  <=ny0; iy++)	{	//y index
						// Piles are counted in the same x-major order as callPiles1, so nopile
						// points at the matching p_mxyz row.
						int ip=(ix-1)*ny0+iy;
						if(igridp[ip]==1)
						{	nopile=nopile+1;
							int mi=9,iEL1=(int) p_mxyz[nopile,0];
							for(int iz=1;iz <=nz0-1;iz++)	{	//z index
								if(p_mxyz[nopile,3] >= gridz[nz0]- 0.5*(gridz[iz]+gridz[iz+1]))
								{	ne3d=ne3d+1;
									int ip1=(iz-1)*nx0*ny0+(ix-1)*ny0+iy,
										ip2=iz*nx0*ny0+(ix-1)*ny0+iy;
									ndtype[ip1]=4;ndtype[ip2]=4; a_code2=a_code2+iEL1;
									fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
										ne3d,mi,iEL1, ip1,ip2,i1,i1,i1,i1,i1,i1);	
								}}}}}}
			// Writes every node with its type and expanded coordinates to three decimals; on the
			// top level, the first pile node becomes node0 and each later one is appended to
			// nodfix.
			node0=0;nfix=0;  a_code3=0;
			i1=0;
			for (int i =1; i <=nz0 ; i++)
			{	for (int j =1; j <= nx1; j++)
				{	for (int k =1; k <= ny1; k++)
					{	i1=(i-1)*nx1*ny1 +(j-1)*ny1+k;
						a_code2=a_code2+ndtype[i1];
						fw6.WriteLine("{0},{1},{2:F3},{3:F3},{4:F3}",
							i1,ndtype[i1],gridx1[j],gridy1[k],gridz[i]);
						if(i ==nz0 )
						{	if(node0==0 && ndtype[i1]==4)  {node0=i1;
							}else if(ndtype[i1]==4)
							{	nfix=nfix+1; nodfix[nfix]=i1;
								a_code3=a_code3+i1;
							}
						}
					}
				}
			}
			// a_code1 adds each material's group plus a scaled stiffness-column value: emat slot 2
			// divided by 10 for group 3, slot 1 divided by 1000 for group 5.
			a_code1=0;
			for(int j =1; j <=nmat;j++)
			{	if(mgroup[j] ==3)
				{a_code1=a_code1+mgroup[j]+emat[j,2]/10;}
				if(mgroup[j] ==5)
				{a_code1=a_code1+mgroup[j]+emat[j,1]/1000;}
			}
			a_code1=a_code1+30*imode+40*kimp+50*ichang+60*irock+65*nmat
				+.5*node3d+.5*ne3d;
			// Each n_code is the integer part of 12.5*sqrt(a) + 1000*sin(3.14*a/1800) + a/10.
			// Example: a = 100 gives 125 + about 173.6 + 10, so 308.
			n_code1=(int)(12.5*Math.Sqrt(a_code1)+1000*Math.Sin(3.14*a_code1/1800)
				+a_code1/10);
			// a_code2 already holds the element materials plus every node type.
			a_code2=a_code2/5;
			n_code2=(int)(12.5*Math.Sqrt(a_code2)+1000*Math.Sin(3.14*a_code2/1800)
				+a_code2/10);
			// Combines the geometry extents with the mean of node0 and the nodfix numbers, nfix+1
			// values in all.
			a_code3=xmax0+ymax0+xsym+ysym+z_cap+zsoil+(a_code3+node0)/(nfix+1);
			n_code3=(int)(12.5*Math.Sqrt(a_code3)+1000*Math.Sin(3.14*a_code3/1800)
				+a_code3/10);
			// Reset on each call, so saveFileP3d_FileOk always adds the shaking terms to a fresh
			// value.
			a_code4=10*index_piletype; 
		}

		/// <summary>
		/// Reads a .p3d file field by field in the line order saveFileP3d_FileOk writes, switching
		/// to the invariant culture, then reopens the pile dialog and recomputes the counts.
		/// </summary>
		private void openFileP3d_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{	int i1;
			char [] cha={','};
			// OpenOrCreate makes a missing name an empty file, whose first split fails and ends in
			// the warning.
			FileStream fs = new FileStream (openFileP3d.FileName,FileMode.OpenOrCreate);
			StreamReader sr1 = new StreamReader (fs);
			// The file keeps '.' decimals whatever the regional settings, as saveFileP3d_FileOk writes it.
			CultureInfo culture=System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture=CultureInfo.InvariantCulture;
			// A malformed number or a missing line ends the reading with a warning, and the file is closed.
			try	{
			title=sr1.ReadLine();  // ome, 1th
			string lineh=sr1.ReadLine();  //imode and kimp	ome,2th
			string [] tmp1;
			// With a count of 2, everything after the first comma lands in the second field.
			tmp1=lineh.Split(cha,2);
			imode=int.Parse(tmp1[0]);kimp =int.Parse(tmp1[1]);
			lineh = sr1.ReadLine();	//ome,3
			tmp1=lineh.Split(cha,2);
			ichang =int.Parse(tmp1[0]);irock =int.Parse(tmp1[1]);
			lineh = sr1.ReadLine();		//ome, 4
			isym = int.Parse (lineh);
			lineh = sr1.ReadLine();
			tmp1=lineh.Split(cha,3);
			//geometry parameters
			gacce =double.Parse(tmp1[0]);
			unitww=double.Parse(tmp1[1]);
			pa =double.Parse(tmp1[2]);
			//-----------material setting----------------
			nmat=int.Parse(sr1.ReadLine());  // ome, 5
			// Each material takes three lines: its number and group, then emat slots 1 to 6, then
			// slots 7 to 12.
			for (int j=1; j<= nmat; j++)
			{	lineh=sr1.ReadLine();	// ome, 6
				tmp1=lineh.Split(cha,2);
				i1=int.Parse(tmp1[0]);mgroup[i1]=int.Parse(tmp1[1]);
				lineh=sr1.ReadLine();	// ome
				tmp1=lineh.Split(cha,6);
				for (int k=1; k<= 6; k++)	{emat[i1,k]=double.Parse(tmp1[k-1]);}
				lineh=sr1.ReadLine();	// ome
				tmp1=lineh.Split(cha,6);
				for (int k=1; k<= 6; k++)	{emat[i1,k+6]=double.Parse(tmp1[k-1]);}
			}
			//-----------3d finite element local data
			lineh=sr1.ReadLine();	//node3d ne3d---------
			tmp1=lineh.Split(cha,2);
			node3d =int.Parse(tmp1[0]);
			ne3d =int.Parse(tmp1[1]);
			// Field 0 of each element line is its number and is skipped; the element index comes
			// from the line order.
			for (int i=1; i<= ne3d; i++)
			{	lineh=sr1.ReadLine();	//--------------------------
				tmp1=lineh.Split(cha,11);
				ico[i,0]=int.Parse(tmp1[1]);ico[i,1]=int.Parse(tmp1[2]);
				ico[i,2]=int.Parse(tmp1[3]);ico[i,3]=int.Parse(tmp1[4]);
				ico[i,4]=int.Parse(tmp1[5]);ico[i,5]=int.Parse(tmp1[6]);
				ico[i,6]=int.Parse(tmp1[7]);ico[i,7]=int.Parse(tmp1[8]);
				ico[i,8]=int.Parse(tmp1[9]);ico[i,9]=int.Parse(tmp1[10]);
				
			}
			// Node lines are also taken by order; field 0 is skipped.
			for (int i=1; i<= node3d; i++)
			{	lineh=sr1.ReadLine();	//-------------------------
				tmp1=lineh.Split(cha,5);
				ndtype[i]=int.Parse(tmp1[1]);
				xyz_node[i,0]=double.Parse(tmp1[2]);
				xyz_node[i,1]=double.Parse(tmp1[3]);
				xyz_node[i,2]=double.Parse(tmp1[4]);
			}
			node0=int.Parse(sr1.ReadLine());	//-----------	ome 7
			lineh=sr1.ReadLine();	//----------------ome 8
			tmp1=lineh.Split(cha,2);
			nfix =int.Parse (tmp1[0]);
			i1=int.Parse(tmp1[1]);
			// nodfix is stored ten values per line at slots (i-1)*10+1.
			for (int i=1; i<= i1; i++)
			{	int ii=(i-1)*10+1;
				lineh=sr1.ReadLine();	//------------------------
				tmp1=lineh.Split(cha,10);
				nodfix[ii]=int.Parse(tmp1[0]);
				nodfix[ii+1]=int.Parse(tmp1[1]);nodfix[ii+2]=int.Parse(tmp1[2]);
				nodfix[ii+3]=int.Parse(tmp1[3]);nodfix[ii+4]=int.Parse(tmp1[4]);
				nodfix[ii+5]=int.Parse(tmp1[5]);nodfix[ii+6]=int.Parse(tmp1[6]);
				nodfix[ii+7]=int.Parse(tmp1[7]);nodfix[ii+8]=int.Parse(tmp1[8]);
				nodfix[ii+9]=int.Parse(tmp1[9]);
			}
			lineh=sr1.ReadLine();	// ome 9
			tmp1=lineh.Split(cha,2);
			xmax0=double.Parse(tmp1[0]); ymax0=double.Parse(tmp1[1]);
			lineh=sr1.ReadLine();	// ome 10
			tmp1=lineh.Split(cha,2);
			xsym=double.Parse(tmp1[0]);	ysym=double.Parse(tmp1[1]);
			lineh=sr1.ReadLine();	// ome.11
			tmp1=lineh.Split(cha,5);
			z_cap=double.Parse(tmp1[0]);zsoil=double.Parse(tmp1[1]);
			// The stored code values are read back as they are, not recomputed.
			n_code1=int.Parse(tmp1[2]);n_code2=int.Parse(tmp1[3]);n_code3=int.Parse(tmp1[4]);
			lineh=sr1.ReadLine();		//ome, 13
			tmp1=lineh.Split(cha,3);
			nomeg=int.Parse(tmp1[0]);omeg0=double.Parse(tmp1[1]);domeg=double.Parse(tmp1[2]);
			// The shear and moment line exists only for imode 1.
			if(imode ==1)
			{	lineh=sr1.ReadLine();		//ome, 14
				tmp1=lineh.Split(cha,2);
				shear0 =double.Parse(tmp1[0]);mom0 =double.Parse(tmp1[1]);	}
			//--------------3d pile data
			for(i1=1; i1<maxdx; i1++)		{igridx[i1]=0;}
			for(i1=1; i1<maxdy; i1++)		{igridy[i1]=0;}
			for(i1=1; i1<maxdp; i1++)		{igridp[i1]=0;}
			for(i1=1; i1<maxndp; i1++)	{p_mxyz[i1,0]=0;p_mxyz[i1,1]=0;p_mxyz[i1,2]=0;}
			index_piletype =int.Parse(sr1.ReadLine());	// ome 15
			lineh=sr1.ReadLine();	// ome
			tmp1=lineh.Split(cha,5);
			nx0=int.Parse(tmp1[0]);ny0=int.Parse(tmp1[1]);
			nz0=int.Parse(tmp1[2]);nopile=int.Parse(tmp1[3]);pileda=double.Parse(tmp1[4]);
			//----------------------------
			lineh=sr1.ReadLine();
			tmp1=lineh.Split(cha,2);
			i1=int.Parse(tmp1[1]);
			for(int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	//ome
				tmp1=lineh.Split(cha,10);
				gridx[iy]=double.Parse(tmp1[0]);gridx[iy+1]=double.Parse(tmp1[1]);
				gridx[iy+2]=double.Parse(tmp1[2]);gridx[iy+3]=double.Parse(tmp1[3]);
				gridx[iy+4]=double.Parse(tmp1[4]);gridx[iy+5]=double.Parse(tmp1[5]);
				gridx[iy+6]=double.Parse(tmp1[6]);gridx[iy+7]=double.Parse(tmp1[7]);
				gridx[iy+8]=double.Parse(tmp1[8]);gridx[iy+9]=double.Parse(tmp1[9]);
			}
			// The igridx lines are read only to skip them; the flags come from the pile dialog.
			for (int j=1; j<= i1; j++)
			{	lineh=sr1.ReadLine();	//ome; igridx
				tmp1=lineh.Split(cha,10);
			}
			lineh=sr1.ReadLine();	//ome
			tmp1=lineh.Split(cha,2);
			i1=int.Parse(tmp1[1]);
			for(int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	//ome
				tmp1=lineh.Split(cha,10);
		
				gridy[iy]=double.Parse(tmp1[0]);gridy[iy+1]=double.Parse(tmp1[1]);
				gridy[iy+2]=double.Parse(tmp1[2]);gridy[iy+3]=double.Parse(tmp1[3]);
				gridy[iy+4]=double.Parse(tmp1[4]);gridy[iy+5]=double.Parse(tmp1[5]);
				gridy[iy+6]=double.Parse(tmp1[6]);gridy[iy+7]=double.Parse(tmp1[7]);
				gridy[iy+8]=double.Parse(tmp1[8]);gridy[iy+9]=double.Parse(tmp1[9]);
				}	//for (int j=..
			
			for (int j=1; j<= i1; j++)
			{	lineh = sr1.ReadLine();	//-ome, igridy
				tmp1=lineh.Split(cha,10);}
			lineh=sr1.ReadLine();	//ome
			tmp1=lineh.Split(cha,2);
			i1=int.Parse(tmp1[1]);
			for(int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	//ome
				tmp1=lineh.Split(cha,10);
				gridz[iy]=double.Parse(tmp1[0]);gridz[iy+1]=double.Parse(tmp1[1]);
				gridz[iy+2]=double.Parse(tmp1[2]);gridz[iy+3]=double.Parse(tmp1[3]);
				gridz[iy+4]=double.Parse(tmp1[4]);gridz[iy+5]=double.Parse(tmp1[5]);
				gridz[iy+6]=double.Parse(tmp1[6]);gridz[iy+7]=double.Parse(tmp1[7]);
				gridz[iy+8]=double.Parse(tmp1[8]);gridz[iy+9]=double.Parse(tmp1[9]);
			}//for (int j=1; j<= i1; j++)
			for (int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	//ome
				tmp1=lineh.Split(cha,10);
				laymat[iy]=int.Parse(tmp1[0]);laymat[iy+1]=int.Parse(tmp1[1]);
				laymat[iy+2]=int.Parse(tmp1[2]);laymat[iy+3]=int.Parse(tmp1[3]);
				laymat[iy+4]=int.Parse(tmp1[4]);laymat[iy+5]=int.Parse(tmp1[5]);
				laymat[iy+6]=int.Parse(tmp1[6]);laymat[iy+7]=int.Parse(tmp1[7]);
				laymat[iy+8]=int.Parse(tmp1[8]);laymat[iy+9]=int.Parse(tmp1[9]);
			}

			lineh=sr1.ReadLine();	//
			tmp1=lineh.Split(cha,2);
			i1=int.Parse(tmp1[1]);
			for(int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	//1 ome
				tmp1=lineh.Split(cha,10);
				
				p_mxyz[iy,0]=double.Parse(tmp1[0]);p_mxyz[iy+1,0]=double.Parse(tmp1[1]);
				p_mxyz[iy+2,0]=double.Parse(tmp1[2]);p_mxyz[iy+3,0]=double.Parse(tmp1[3]);
				p_mxyz[iy+4,0]=double.Parse(tmp1[4]);p_mxyz[iy+5,0]=double.Parse(tmp1[5]);
				p_mxyz[iy+6,0]=double.Parse(tmp1[6]);p_mxyz[iy+7,0]=double.Parse(tmp1[7]);
				p_mxyz[iy+8,0]=double.Parse(tmp1[8]);p_mxyz[iy+9,0]=double.Parse(tmp1[9]);
			}
			// The x and y coordinate blocks are skipped; a confirmed pile dialog recomputes
			// positions from the grid.
			for(int j=1; j<= i1; j++)
			{	lineh=sr1.ReadLine();	//2 ome
				tmp1=lineh.Split(cha,10);
			}
			for(int j=1; j<= i1; j++)
			{	lineh=sr1.ReadLine();	//3 ome
				tmp1=lineh.Split(cha,10);}
			for(int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	//4 ome
				tmp1=lineh.Split(cha,10);
				p_mxyz[iy,3]=double.Parse(tmp1[0]); p_mxyz[iy+1,3]=double.Parse(tmp1[1]);
				p_mxyz[iy+2,3]=double.Parse(tmp1[2]); p_mxyz[iy+3,3]=double.Parse(tmp1[3]);
				p_mxyz[iy+4,3]=double.Parse(tmp1[4]); p_mxyz[iy+5,3]=double.Parse(tmp1[5]);
				p_mxyz[iy+6,3]=double.Parse(tmp1[6]); p_mxyz[iy+7,3]=double.Parse(tmp1[7]);
				p_mxyz[iy+8,3]=double.Parse(tmp1[8]); p_mxyz[iy+9,3]=double.Parse(tmp1[9]);
			}//for (int j=1; j<= i1; j++)
			i1= int.Parse (sr1.ReadLine());	//igridp
			for(int j=1; j<= i1; j++)
			{	//igridp=(ix-1)*ny0+iy ... as above
				int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	// ome igridp
				tmp1=lineh.Split(cha,10);
				igridp[iy]=int.Parse(tmp1[0]);igridp[iy+1]=int.Parse(tmp1[1]);
				igridp[iy+2]=int.Parse(tmp1[2]);igridp[iy+3]=int.Parse(tmp1[3]);
				igridp[iy+4]=int.Parse(tmp1[4]);igridp[iy+5]=int.Parse(tmp1[5]);
				igridp[iy+6]=int.Parse(tmp1[6]);igridp[iy+7]=int.Parse(tmp1[7]);
				igridp[iy+8]=int.Parse(tmp1[8]);igridp[iy+9]=int.Parse(tmp1[9]);
			}
			i1= int.Parse (sr1.ReadLine());	//50
			for(int j=1; j<= i1; j++)
			{	int iy=(j-1)*10+1;
				lineh=sr1.ReadLine();	// ome 50
				tmp1=lineh.Split(cha,10);
				ielemp[iy]=int.Parse(tmp1[0]);ielemp[iy+1]=int.Parse(tmp1[1]);
				ielemp[iy+2]=int.Parse(tmp1[2]);ielemp[iy+3]=int.Parse(tmp1[3]);
				ielemp[iy+4]=int.Parse(tmp1[4]);ielemp[iy+5]=int.Parse(tmp1[5]);
				ielemp[iy+6]=int.Parse(tmp1[6]);ielemp[iy+7]=int.Parse(tmp1[7]);
				ielemp[iy+8]=int.Parse(tmp1[8]);ielemp[iy+9]=int.Parse(tmp1[9]);
			}
			// This opens the pile dialog on the loaded tables. Confirming it rebuilds p_mxyz and
			// the grid flags before pilearr runs. The dialog takes numbers in the user's regional settings.
			System.Threading.Thread.CurrentThread.CurrentCulture=culture;
			if(index_piletype ==1 || index_piletype==3) {callPiles1();}
			if(index_piletype ==2) {callPiles2();}
			// Parsing goes back to the invariant culture for the shaking section.
			System.Threading.Thread.CurrentThread.CurrentCulture=CultureInfo.InvariantCulture;
			// The shaking section follows only for imode 2, laid out as the save writes it.
			if(imode==2)	{
				nlod=int.Parse(sr1.ReadLine());		//ome 52
				nmass= int.Parse(sr1.ReadLine());	//ome 53
				for (int j=1; j<= nmass; j++)
				{	lineh=sr1.ReadLine();	// ome
					tmp1=lineh.Split(cha,10);
					nodmass=int.Parse(tmp1[0]);
					pmass[1]=double.Parse(tmp1[1]);pmass[2]=double.Parse(tmp1[2]);
					pmass[3]=double.Parse(tmp1[3]);pmass[4]=double.Parse(tmp1[4]);
					pmass[5]=double.Parse(tmp1[5]);pmass[6]=double.Parse(tmp1[6]);
					pmass[7]=double.Parse(tmp1[7]);pmass[8]=double.Parse(tmp1[8]);
					pmass[9]=double.Parse(tmp1[9]);	//zero if no mass gets
				}
				iopeq=int.Parse(sr1.ReadLine());
				lineh=sr1.ReadLine();
				tmp1=lineh.Split(cha,3);
				nc =int.Parse(tmp1[0]); nrvsub = int.Parse(tmp1[1]); theta1=double.Parse(tmp1[2]);
				lineh=sr1.ReadLine();
				tmp1=lineh.Split(cha,2);
				nnpout=int.Parse (tmp1[0]); int k1=int.Parse (tmp1[1]);
				for (int j=1; j<= k1; j++)
				{	int iy=(j-1)*10+1;
					lineh=sr1.ReadLine();
					tmp1=lineh.Split(cha,10);
					npout[iy]=int.Parse(tmp1[0]);npout[iy+1]=int.Parse(tmp1[1]);
					npout[iy+2]=int.Parse(tmp1[2]);npout[iy+3]=int.Parse(tmp1[3]);
					npout[iy+4]=int.Parse(tmp1[4]);npout[iy+5]=int.Parse(tmp1[5]);
					npout[iy+6]=int.Parse(tmp1[6]);npout[iy+7]=int.Parse(tmp1[7]);
					npout[iy+8]=int.Parse(tmp1[8]);npout[iy+9]=int.Parse(tmp1[9]);
				}
				eqtitle = sr1.ReadLine();
				// iopeq 0 and 1 have different line layouts: amplitude and frequency, or a factor,
				// a code value and a column count.
				if(iopeq ==0) {
					lineh=sr1.ReadLine();
					tmp1=lineh.Split(cha,4);
					npoint =int.Parse(tmp1[0]); dtime=double.Parse(tmp1[1]); 
					ampl =double.Parse(tmp1[2]); freq= double.Parse(tmp1[3]);}
				else if(iopeq ==1) {
					lineh=sr1.ReadLine();	//freq ome
					tmp1=lineh.Split(cha,5);
					npoint =int.Parse(tmp1[0]); dtime=double.Parse(tmp1[1]); 
					fampl=double.Parse(tmp1[2]);n_code4= int.Parse(tmp1[3]);
					num_perline=int.Parse(tmp1[4]);
				}
				menuShaking.Enabled = true;
			}//if(imode==2)
			// Recomputes the expanded grid and the counts from the loaded grid, piles, ndtype and
			// ico.
			pilearr();	//set igrid.., nodtype	
			}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
			// The catch swallows any failure, so these two lines run whether reading succeeded or
			// not.
			System.Threading.Thread.CurrentThread.CurrentCulture=culture;
			sr1.Close();	}

		/// <summary>
		/// Writes the model in a fixed line order that openFileP3d_FileOk reads back, with numbers
		/// in the invariant culture.
		/// </summary>
		private void saveFileP3d_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string fname=saveFileP3d.FileName;
			FileStream fs = new FileStream (fname,FileMode.Create,FileAccess.Write);
			StreamWriter fw6 = new StreamWriter (fs);
			// Numbers are written with '.' decimals whatever the regional settings, since ',' separates them.
			CultureInfo culture=System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture=CultureInfo.InvariantCulture;
			// Runs before anything is written so that mshp4d works from an expanded grid and from
			// nx1, ny1 and nz1 that match the current piles.
			pilearr();	//set ------------ node3d, ne3d
			int i1;
			fw6.WriteLine("{0}",title);
			fw6.WriteLine("{0},{1}",imode,kimp);
			fw6.WriteLine("{0},{1}",ichang,irock);
			fw6.WriteLine("{0}",isym);
			fw6.WriteLine("{0},{1},{2}",gacce,unitww,pa);
			fw6.WriteLine("{0}",nmat);
			// Three lines per material, matching the reader: number and group, slots 1 to 6, slots
			// 7 to 12.
			if(nmat > 0)
			{	for(int j=1; j<=nmat; j++)
				{	fw6.WriteLine("{0},{1}",j,mgroup[j]);
					fw6.WriteLine("{0},{1},{2},{3},{4},{5}",emat[j,1],emat[j,2],
						emat[j,3],emat[j,4],emat[j,5],emat[j,6]);
					fw6.WriteLine("{0},{1},{2},{3},{4},{5}",emat[j,7],emat[j,8],
						emat[j,9],emat[j,10],emat[j,11],emat[j,12]);}
			}
			//------------------------------------------------------------------
			mshp4d(fw6);
			fw6.WriteLine("{0}",node0);
			// The line count is the ceiling of nfix/10, for example 23 gives 22/10+1 = 3. For nfix
			// = 0 the formula would give (-1)/10+1 = 1 in integer division, hence the override to
			// 0.
			i1=(nfix-1)/10+1;if(nfix==0){i1=0;}
			fw6.WriteLine("{0},{1}",nfix,i1);
			if(nfix >0)
			{	for(int j=1; j<=nfix; j+=10)
				{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",nodfix[j],
					nodfix[j+1],nodfix[j+2],nodfix[j+3],nodfix[j+4],nodfix[j+5],nodfix[j+6],
					nodfix[j+7],nodfix[j+8],nodfix[j+9]);}
			}
			fw6.WriteLine("{0},{1}", xmax0, ymax0);
			fw6.WriteLine("{0},{1}", xsym, ysym);
			fw6.WriteLine("{0},{1},{2},{3},{4}",z_cap, zsoil,n_code1,n_code2,n_code3);
			fw6.WriteLine("{0},{1},{2}",nomeg,omeg0,domeg);
			if(imode ==1)
			{	fw6.WriteLine("{0},{1}",shear0,mom0);	}
			fw6.WriteLine("{0}",index_piletype);
			fw6.WriteLine("{0},{1},{2},{3},{4}",nx0,ny0,nz0,nopile,pileda);
			//----------------------------
			i1=(nx0-1)/10+1;
			fw6.WriteLine("{0},{1}", nx0,i1);
			for (int ix=1; ix<=nx0; ix+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",gridx[ix],
					  gridx[ix+1],gridx[ix+2],gridx[ix+3],gridx[ix+4],gridx[ix+5],gridx[ix+6],
					  gridx[ix+7],gridx[ix+8],gridx[ix+9]);}
			for (int ix=1; ix<=nx0; ix+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",igridx[ix],
					igridx[ix+1],igridx[ix+2],igridx[ix+3],igridx[ix+4],igridx[ix+5],
					igridx[ix+6],igridx[ix+7],igridx[ix+8],igridx[ix+9]);}
			//----------------------------
			i1=(ny0-1)/10+1;
			fw6.WriteLine("{0},{1}", ny0,i1);
			{for (int iy=1; iy<=ny0; iy+=10)
				{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",gridy[iy],
						gridy[iy+1],gridy[iy+2],gridy[iy+3],gridy[iy+4],gridy[iy+5],
						gridy[iy+6],gridy[iy+7],gridy[iy+8],gridy[iy+9]);}
				for (int iy=1; iy<=ny0; iy+=10)
				{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",igridy[iy],
						igridy[iy+1],igridy[iy+2],igridy[iy+3],igridy[iy+4],igridy[iy+5],
						igridy[iy+6],igridy[iy+7],igridy[iy+8],igridy[iy+9]);}	}
			//----------------------------
			i1=(nz0-1)/10+1;
			fw6.WriteLine("{0},{1}", nz0,i1);
			for (int iz=1; iz<=nz0; iz+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",gridz[iz],
				gridz[iz+1],gridz[iz+2],gridz[iz+3],gridz[iz+4],gridz[iz+5],
				gridz[iz+6],gridz[iz+7],gridz[iz+8],gridz[iz+9]);}
			for (int iz=1; iz<=nz0; iz+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",laymat[iz],
				laymat[iz+1],laymat[iz+2],laymat[iz+3],laymat[iz+4],laymat[iz+5],
				laymat[iz+6],laymat[iz+7],laymat[iz+8],laymat[iz+9]);
			}
			i1=(nopile-1)/10+1;if(nopile==0){i1=0;}
			fw6.WriteLine("{0},{1}", nopile,i1);
			for (int ip=1; ip<=nopile; ip+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",p_mxyz[ip,0],
				p_mxyz[ip+1,0],p_mxyz[ip+2,0],p_mxyz[ip+3,0],p_mxyz[ip+4,0],p_mxyz[ip+5,0],
				p_mxyz[ip+6,0],p_mxyz[ip+7,0],p_mxyz[ip+8,0],p_mxyz[ip+9,0]);}
			for (int ip=1; ip<=nopile; ip+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",p_mxyz[ip,1],
				p_mxyz[ip+1,1],p_mxyz[ip+2,1],p_mxyz[ip+3,1],p_mxyz[ip+4,1],p_mxyz[ip+5,1],
				p_mxyz[ip+6,1],p_mxyz[ip+7,1],p_mxyz[ip+8,1],p_mxyz[ip+9,1]);}
			for (int ip=1; ip<=nopile; ip+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",p_mxyz[ip,2],
				p_mxyz[ip+1,2],p_mxyz[ip+2,2],p_mxyz[ip+3,2],p_mxyz[ip+4,2],p_mxyz[ip+5,2],
				p_mxyz[ip+6,2],p_mxyz[ip+7,2],p_mxyz[ip+8,2],p_mxyz[ip+9,2]);}
			for (int ip=1; ip<=nopile; ip+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",p_mxyz[ip,3],
				p_mxyz[ip+1,3],p_mxyz[ip+2,3],p_mxyz[ip+3,3],p_mxyz[ip+4,3],p_mxyz[ip+5,3],
				p_mxyz[ip+6,3],p_mxyz[ip+7,3],p_mxyz[ip+8,3],p_mxyz[ip+9,3]);}
			// Only the line count precedes the igridp block; the reader uses that count.
			i1=(nx0*ny0-1)/10+1;
			fw6.WriteLine("{0}", i1);
			for (int ip=1; ip<=(nx0*ny0); ip+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",igridp[ip],igridp[ip+1],
				  igridp[ip+2],igridp[ip+3],igridp[ip+4],igridp[ip+5],igridp[ip+6],igridp[ip+7],
				  igridp[ip+8],igridp[ip+9]);}

			// No cells exist when nx0 or ny0 is 1, so the count is forced to 0.
			i1=((nx0-1)*(ny0-1)-1)/10+1;if((nx0-1)*(ny0-1)==0){i1=0;}
			fw6.WriteLine("{0}", i1);
			for (int ip=1; ip<=((nx0-1)*(ny0-1)); ip+=10)
			{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",ielemp[ip],ielemp[ip+1],
				  ielemp[ip+2],ielemp[ip+3],ielemp[ip+4],ielemp[ip+5],ielemp[ip+6],ielemp[ip+7],
				  ielemp[ip+8],ielemp[ip+9]);
			}
			if(imode == 2)
			{	fw6.WriteLine("{0}",nlod);	//nlod
				fw6.WriteLine("{0}",nmass);	// nmass	
				// The reader reads nmass mass lines, so one line is written exactly when nmass is
				// 1.
				if(nmass==1)
				{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",nodmass,
					pmass[1],pmass[2],pmass[3],pmass[4],pmass[5],pmass[6],pmass[7],
					pmass[8],pmass[9]);}
				fw6.WriteLine("{0}",iopeq);
				fw6.WriteLine("{0},{1},{2}",nc,nrvsub,theta1);
				i1=(nnpout-1)/10+1;if(nnpout==0){i1=0;}
				fw6.WriteLine("{0},{1}",nnpout,i1);
				for(int j=1; j<=nnpout;j+=10)
				{	fw6.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",npout[j],
					npout[j+1],npout[j+2],npout[j+3],npout[j+4],npout[j+5],npout[j+6],
					npout[j+7],npout[j+8],npout[j+9]);}	
				fw6.WriteLine("{0}", eqtitle);
				if(iopeq ==0)
				{	fw6.WriteLine("{0},{1},{2},{3}", npoint, dtime,ampl,freq);}
				else if(iopeq ==1)
				{	a_code4=a_code4+ npoint+10000.0*dtime+20*fampl+ maxdx*num_perline;
					n_code4=(int)(12.5*Math.Sqrt(a_code4)+1000*
						Math.Sin(3.14*a_code4/1800)+a_code4/10);
					fw6.WriteLine("{0},{1},{2},{3},{4}", npoint, dtime,fampl,n_code4,
						num_perline);
					string strr;
					// Only the format line and an instruction line are written; the record itself
					// is to be appended to the file after them.
					strr = "(" +num_perline.ToString()+"G30.0)";
					fw6.WriteLine("{0}", strr);
					strr= "Append earthquake record here: Values must be seperated by comma, ; No. of Columns=" +num_perline.ToString();
					fw6.WriteLine("{0}", strr);
				}
			}//if imode==2
			fw6.Close();
			System.Threading.Thread.CurrentThread.CurrentCulture=culture;
		}

		/// <summary>
		/// Renders the current view into a bitmap of window size; answering No saves img0 instead.
		/// </summary>
		private void saveFileDraw_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{	// Save plotted figures--------------------------------
			Image imagex= new Bitmap((int)winwidth,(int)winheight,
				System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics gr2 = Graphics.FromImage(imagex);
			draw_graphics(gr2);
			DialogResult= MessageBox.Show("Save drawing as an image?",
				"VERSAT-P3D Options",MessageBoxButtons.YesNo);
			Image img1=imagex;
			if(DialogResult== DialogResult.No)
			{	MessageBox.Show ("Save the imported image!");img1=img0;}
			// The format comes from the exact, case-sensitive ending of the name, as supplied by
			// the dialog's filter entries.
			if(saveFileDraw.FileName.EndsWith("Emf")) {
				img1.Save(saveFileDraw.FileName, System.Drawing.Imaging.ImageFormat.Emf);}
			if(saveFileDraw.FileName.EndsWith("Wmf")) {
				img1.Save(saveFileDraw.FileName, System.Drawing.Imaging.ImageFormat.Wmf);}
			if(saveFileDraw.FileName.EndsWith("Bmp")) {
				img1.Save(saveFileDraw.FileName, System.Drawing.Imaging.ImageFormat.Bmp);}
			if(saveFileDraw.FileName.EndsWith("Gif")) {
				img1.Save(saveFileDraw.FileName, System.Drawing.Imaging.ImageFormat.Gif);}
			if(saveFileDraw.FileName.EndsWith("Icon")) {
				img1.Save(saveFileDraw.FileName, System.Drawing.Imaging.ImageFormat.Icon);}
			if(saveFileDraw.FileName.EndsWith("Jpeg")) {
				img1.Save(saveFileDraw.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);}

		}

		/// <summary>
		/// Sets the drawing size to the page margins so draw_graphics scales the view to the page;
		/// the next Paint or Resize restores the window size.
		/// </summary>
		private void printGraph_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			winwidth = e.MarginBounds.Width;
			winheight = e.MarginBounds.Height;
			point_size=(int)(winwidth/300);
			e.PageSettings.Color =true;
			draw_graphics(e.Graphics);
		}

		/// <summary>
		/// Writes the view bounds, the two font sizes, the label count and one line per label, with
		/// the text last.
		/// </summary>
		private void saveFileSetting_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string strx=saveFileSetting.FileName;
			FileStream fs = new FileStream (strx,FileMode.Create,FileAccess.Write);
			StreamWriter fw3 = new StreamWriter (fs);
			CultureInfo culture=System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture=CultureInfo.InvariantCulture;
			fw3.WriteLine("{0},{1},{2},{3},{4}", "scale of the model",win_xmin,win_xmax,
				win_ymin,win_ymax);
			fw3.WriteLine("{0},{1},{2}", "size of text;number",fontsize_txt,
               fontsize_number);		
			fw3.WriteLine("{0}",txtno);
			for(int i=1; i <= txtno; i++)
			{	fw3.WriteLine("{0},{1},{2},{3}", txtxy[i,1],txtxy[i,2],txtxy[i,3],txt[i]);}
			fw3.Close();	
			System.Threading.Thread.CurrentThread.CurrentCulture=culture;
		}

		/// <summary>
		/// Reads back the layout saveFileSetting_FileOk writes; the leading text field of the first
		/// two lines is skipped.
		/// </summary>
		private void openFileSetting_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			char [] cha={','};
			string linehh,strx;
			strx =openFileSetting.FileName;
			FileStream fs2 = new FileStream (strx,FileMode.OpenOrCreate,FileAccess.Read);
			StreamReader fr2 = new StreamReader (fs2);
			CultureInfo culture=System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture=CultureInfo.InvariantCulture;
			try  {
				linehh=fr2.ReadLine();
				string [] tmp3;
				tmp3=linehh.Split(cha,5);
				win_xmin=double.Parse(tmp3[1]);win_xmax=double.Parse(tmp3[2]);
				win_ymin=double.Parse(tmp3[3]);win_ymax=double.Parse(tmp3[4]);	
				linehh=fr2.ReadLine();
				tmp3=linehh.Split(cha,3);
				fontsize_txt=int.Parse (tmp3[1]);
				fontsize_number =int.Parse (tmp3[2]);
				linehh=fr2.ReadLine();
				txtno=int.Parse(linehh);
				for(int i=1; i <= txtno;i++)
				{	linehh = fr2.ReadLine();
					// With a count of 4, commas inside the label text stay part of the text.
					tmp3=linehh.Split(cha,4);
					txtxy[i,1]=double.Parse(tmp3[0]);txtxy[i,2]=double.Parse(tmp3[1]);
					txtxy[i,3]=double.Parse(tmp3[2]);
					txt[i]= tmp3[3];
				}
				show_graphics();	}
			catch{ MessageBox.Show("Invalid value input, or function not supported!");}
			fr2.Close();
			System.Threading.Thread.CurrentThread.CurrentCulture=culture;
		}
		/// <summary>
		/// Refresh invalidates the form and repaints it at once, which ends in versat_p3d_Paint.
		/// </summary>
		private void show_graphics()
		{this.Refresh();}

		/// <summary>
		/// i_colorb 0 gives a white background with black lines and text; any other value gives
		/// black with red.
		/// </summary>
		private void versat_p3d_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			winwidth = this.Width;       
			winheight= this.Height;
			point_size=(int)(winwidth/300);
			if(i_colorb ==0)
			{	colorb = Color.White; colorf= Color.Black; colortxt= Color.Black;}
			else
			{	colorb = Color.Black; colorf= Color.Red;colortxt= Color.Red;}
			this.BackColor = colorb;this.ForeColor = colorf;
			this.draw_graphics(e.Graphics);
		}

		/// <summary>
		/// Draws an oblique view: model y runs across, z runs up, and depth in x is drawn along
		/// angle theta. A point at x is shifted by (gridx[nx0]-x)*cos(theta) across and by the same
		/// times tan(theta) up; at 45 degrees a depth of 10 shifts it about 7.07 both ways.
		/// </summary>
		private void draw_graphics(Graphics gw1)
		{	int j=0;	// number of polygon points
			double x1=0, y1=0, x2=0, y2=0; 
			double[] grx= new double[9], gry= new double[9];
			Point cursor=new Point(0,0);
			// Filled shapes use points 1 to 4; all other slots are set to point 1, so the extra
			// vertices add no area.
			Point [] polygon= new Point [17];
			Pen PenLine=new Pen(colorf,1), PenAxis=new Pen(colorf,2);
			SolidBrush mysolidBrush, mysolidBrushR, solidBrushf, solidBrushtxt= new 
				SolidBrush(colortxt);
			Font fontnumber= new Font("Arial",fontsize_number);
			Font fonttxt= new Font("Arial",fontsize_txt);
			Rectangle re1=new Rectangle(0,0,(int)winwidth,(int)winheight);
			//axis of 3D,then plans Y0Z,X0Z, X0Y, cap, and piles
			if(plt3d==1)
			{	x2 =(gridx[nx0]-gridx[1])*Math.Cos(theta);
				// Outline box between level nz1 and level 1, with the x depth drawn along theta.
				y2 =(gridx[nx0]-gridx[1])*Math.Sin(theta);
				grx[1]=gridy[1];gry[1]=gridz[nz1];
				grx[2]=gridy[1]+x2;gry[2]=gridz[nz1]+y2;
				grx[3]=gridy[ny0]+x2;gry[3]=gridz[nz1]+y2;
				grx[4]=gridy[ny0];gry[4]=gridz[nz1];
				grx[5]=gridy[1];gry[5]=gridz[1];
				grx[6]=gridy[1]+x2;gry[6]=gridz[1]+y2;
				grx[7]=gridy[ny0]+x2;gry[7]=gridz[1]+y2;
				grx[8]=gridy[ny0];gry[8]=gridz[1];
				for (int i1=1;i1 <= 8 ;i1++)
				{	SetPoint(ref polygon[i1],grx[i1],gry[i1]); }
				//Bottom of soil
				gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				gw1.DrawLine (PenLine,polygon[2],polygon[3]);
				gw1.DrawLine (PenLine,polygon[3],polygon[4]);
				gw1.DrawLine (PenLine,polygon[4],polygon[1]);
				//sides connection
				gw1.DrawLine (PenLine,polygon[1],polygon[5]);
				gw1.DrawLine (PenLine,polygon[5],polygon[8]);
				gw1.DrawLine (PenLine,polygon[8],polygon[4]);
				gw1.DrawLine (PenLine,polygon[8],polygon[7]);
				gw1.DrawLine (PenLine,polygon[7],polygon[3]);
			}
			// Colours one strip per layer up to nz1 in the last y column, using each layer's
			// material colour.
			if(pltmat==1)
			{	for (int in1=2;in1<=nz1;in1++)
				{	mysolidBrush= new SolidBrush(color_mat[laymat[in1]]);
					grx[1]=gridy[ny0-1];gry[1]=gridz[in1-1];
					grx[2]=gridy[ny0];gry[2]=gridz[in1-1];
					grx[3]=gridy[ny0];gry[3]=gridz[in1];
					grx[4]=gridy[ny0-1];gry[4]=gridz[in1];
					j=4;
					for (int i1=1;i1 <= j ;i1++)
					{	SetPoint(ref polygon[i1],grx[i1],gry[i1]); }
					for (int i1=j+1;i1 < polygon.Length ;i1++)
					{	polygon[i1]= polygon[1];	}
					polygon[0]= polygon[1];
					gw1.FillPolygon (mysolidBrush, polygon,
						System.Drawing.Drawing2D.FillMode.Alternate);
				}}
			// Grid lines of the y-z face: one per level up to nz1, one per y line.
			if(pltyoz==1)
			{	double x3=gridy[1];
				for (int i =1; i <= nz1 ; i++)
				{	grx[1]=x3;gry[1]=gridz[i];grx[2]=x3+gridy[ny0];gry[2]=gridz[i];
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				}
				for (int i =1; i <= ny0 ; i++)
				{	grx[1]=x3+gridy[i];gry[1]=gridz[1];grx[2]=x3+gridy[i];gry[2]=gridz[nz1];
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				}}

			// Type 2 fills whole pile cells; it recounts nopile in the same cell order as
			// callPiles2, so p_mxyz rows match. Type 1 draws a pileda square around each pile, and
			// type 3 a circle.
			if(pltposition==1)
			{	if(index_piletype==2)
				{nopile=0;
					for (int i =1 ; i <= nx0-1 ; i++)
					{	for(int k=1;k<=ny0-1;k++)
						{ 	if(ielemp[(i-1)*(ny0-1)+k]==1)
							{	nopile++;
								mysolidBrushR = new SolidBrush(color_mat[(int)p_mxyz[nopile,0]]);
								x2=(gridx[nx0]-gridx[i])*Math.Cos(theta);
								y2=x2*Math.Tan(theta);
								grx[1]=gridy[k]+x2;	gry[1]=gridz[nz1]+y2;
								grx[2]=gridy[k+1]+x2;gry[2]=gridz[nz1]+y2;
								x2=(gridx[nx0]-gridx[i+1])*Math.Cos(theta);
								y2=x2*Math.Tan(theta);
								grx[3]=gridy[k+1]+x2;gry[3]=gridz[nz1]+y2;
								grx[4]=gridy[k]+x2;		gry[4]=gridz[nz1]+y2;
								j=4;
								for (int i1=1;i1 <= j ;i1++)
								{	SetPoint(ref polygon[i1],grx[i1],gry[i1]); }
								for (int i1=j+1;i1 < polygon.Length ;i1++)
								{	polygon[i1]=polygon[1];	}
								polygon[0]=polygon[1];
								gw1.FillPolygon (mysolidBrushR, polygon,
									System.Drawing.Drawing2D.FillMode.Alternate);
							}
						}
					}
				}
				else if(index_piletype==1)	{
					for (int i=1 ; i <= nopile; i++)
					{	mysolidBrushR = new SolidBrush(color_mat[(int)p_mxyz[i,0]]);
						x2=(gridx[nx0]-p_mxyz[i,1]-.5*pileda)*Math.Cos(theta);
						y2=x2*Math.Tan(theta);
						grx[1]=p_mxyz[i,2]-.5*pileda+x2;	gry[1]=gridz[nz1]+y2;
						grx[2]=p_mxyz[i,2]+.5*pileda+x2;	gry[2]=gridz[nz1]+y2;
						x2=(gridx[nx0]-p_mxyz[i,1]+.5*pileda)*Math.Cos(theta);
						y2=x2*Math.Tan(theta);
						grx[3]=p_mxyz[i,2]+.5*pileda+x2;	gry[3]=gridz[nz1]+y2;
						grx[4]=p_mxyz[i,2]-.5*pileda+x2;	gry[4]=gridz[nz1]+y2;
						j=4;
						for (int i1=1;i1 <= j ;i1++)
						{SetPoint(ref polygon[i1],grx[i1],gry[i1]);}
						for (int i1=j+1; i1 < polygon.Length; i1++)
						{	polygon[i1]=polygon[1];	}
						polygon[0]=polygon[1];
						gw1.FillPolygon (mysolidBrushR, polygon,
							System.Drawing.Drawing2D.FillMode.Alternate);
					}
				}
				else if(index_piletype ==3)
				{	for (int j1 =1 ; j1 <= nopile; j1++)
					{	x2=(gridx[nx0]-p_mxyz[j1,1])*Math.Cos(theta);
						y2=x2*Math.Tan(theta);
						x1=p_mxyz[j1,2]+x2;y1=gridz[nz1]+y2;
						SetPoint (ref cursor, x1,y1);
						Rectangle rectpoint=new Rectangle(cursor, new Size(point_size,point_size));
						Pen penPile= new Pen(color_mat[(int)p_mxyz[j1,0]], 2F);
						gw1.DrawArc (penPile,rectpoint,0,360);
					}
				}} //pile position
			// Draws each pile from the top level down to its tip, leaning by the angle in degrees
			// in emat slot 7 of its material. Example: length 10 at 5 degrees gives an offset of
			// about -0.875.
			if(pltpilewg==1)
			{	for (int j1=1 ;j1<= nopile; j1++)
				{	double x3= -p_mxyz[j1,3]*Math.Tan(emat[(int)p_mxyz[j1,0],7]*3.14159/180d);
					x2=(gridx[nx0]-p_mxyz[j1,1])*Math.Cos(theta);
					y2=x2*Math.Tan(theta);
					grx[1]=p_mxyz[j1,2]+x3+x2;gry[1]=gridz[nz0]-p_mxyz[j1,3]+y2;
					grx[2]=p_mxyz[j1,2]+x2;gry[2]=gridz[nz0]+y2;
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					Pen penPile= new Pen(color_mat[(int)p_mxyz[j1,0]], 3F);
					gw1.DrawLine (penPile,polygon[1],polygon[2]);
				}
			}
			// Joins the pile heads to the top level and fills the rectangle spanning the pile
			// positions there.
			if(pltcap==1 && nopile > 0)
			{	for (int j1=1 ;j1<= nopile; j1++)
				{	double x3= -p_mxyz[j1,3]*Math.Tan(emat[(int)p_mxyz[j1,0],7]*3.14159/180d);
					x2=(gridx[nx0]-p_mxyz[j1,1])*Math.Cos(theta);
					y2=x2*Math.Tan(theta);
					grx[1]=p_mxyz[j1,2]+x3+x2;gry[1]=gridz[nz1]+y2;
					grx[2]=p_mxyz[j1,2]+x2;gry[2]=gridz[nz0]+y2;
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (new Pen(colorf, 3F),polygon[1],polygon[2]);
				}
				// The ±99999 starting values are replaced by the first pile's coordinates.
				double min1x=99999,max1x=-99999,min1y=99999, max1y=-99999;
				for (int j1=1 ;j1<= nopile; j1++)
				{	min1x=Math.Min(p_mxyz[j1,1],min1x); max1x=Math.Max(p_mxyz[j1,1],max1x);
					min1y=Math.Min(p_mxyz[j1,2],min1y); max1y=Math.Max(p_mxyz[j1,2],max1y);
				}
				x2=(gridx[nx0]-min1x)*Math.Cos(theta);
				y2=x2*Math.Tan(theta);
				grx[1]=min1y+x2;gry[1]=gridz[nz0]+y2;
				grx[2]=max1y+x2;gry[2]=gridz[nz0]+y2;
				x2=(gridx[nx0]-max1x)*Math.Cos(theta);
				y2=x2*Math.Tan(theta);
				grx[3]=max1y+x2;gry[3]=gridz[nz0]+y2;
				grx[4]=min1y+x2;gry[4]=gridz[nz0]+y2;
				solidBrushf= new SolidBrush(colorf);
				j=4;
				for (int i1=1;i1 <= j ;i1++) { SetPoint(ref polygon[i1],grx[i1],gry[i1]);	}
				// A cap with no extent in one direction would fill no area, so a thick line is
				// drawn instead.
				if(min1x ==max1x) {gw1.DrawLine (new Pen(colorf, 4F),polygon[1],polygon[3]);}
				if(min1y ==max1y) {gw1.DrawLine (new Pen(colorf, 4F),polygon[1],polygon[4]);}
				for (int i1=j+1;i1 < polygon.Length ;i1++)
				{	polygon[i1]= polygon[1];	}
				polygon[0]= polygon[1];
				gw1.FillPolygon (solidBrushf, polygon,
					System.Drawing.Drawing2D.FillMode.Alternate);
			}

			// Marks the x and y symmetry lines; their placement depends on isym, as in pilearr.
			if(pltsym==1)
			{	double x3 = gridy[ny0]/30;
				x2=xsym*Math.Cos(theta);y2=x2*Math.Tan(theta);
				if(isym==0)
				{	grx[1]=-x3;gry[1]=gridz[nz1];
					grx[2]=x3+gridy[ny0];gry[2]=gridz[nz1];
					grx[3]=gridy[ny0];gry[3]=gridz[nz1];}
				else if(isym==1)
				{	grx[1]=-x3+x2;gry[1]=gridz[nz1]+y2;
					grx[2]=x3+x2+gridy[ny0];gry[2]=gridz[nz1]+y2;
					grx[3]=gridy[ny0]+x2;gry[3]=gridz[nz1]+y2;}
				SetPoint (ref polygon[1], grx[1], gry[1]);
				SetPoint (ref polygon[2], grx[2], gry[2]);
				gw1.DrawLine (new Pen(color_mat[5], 2F),polygon[1],polygon[2]);
				SetPoint(ref polygon[3], grx[3], gry[3]);
				Rectangle reXsym=new Rectangle(polygon[3],new Size((int)winwidth,(int)winheight));
				gw1.DrawString("X-Symmetric Line",fonttxt,solidBrushtxt,reXsym);
				//---------------------------------------
				if(isym==0)
				{	grx[1]=ysym;gry[1]=gridz[nz1];
					grx[2]=ysym+x2;gry[2]=gridz[nz1]+y2;
					grx[3]=ysym+x2-x3;gry[3]=gridz[nz1]+y2+x3;}
				else if(isym==1)
				{	grx[1]=ysym;gry[1]=gridz[nz1];
					grx[2]=ysym+2*x2;gry[2]=gridz[nz1]+2*y2;
					grx[3]=ysym+2*x2-x3;gry[3]=gridz[nz1]+2*y2+x3;}
				SetPoint (ref polygon[1], grx[1], gry[1]);
				SetPoint (ref polygon[2], grx[2], gry[2]);
				gw1.DrawLine (new Pen(color_mat[5], 2F),polygon[1],polygon[2]);
				SetPoint(ref polygon[3], grx[3], gry[3]);
				Rectangle reYsym=new Rectangle(polygon[3],new Size((int)winwidth,(int)winheight));
				gw1.DrawString("Y-Symmetric Line",fonttxt,solidBrushtxt,reYsym);
			}
			// Axis arrows are 1/20 of the view size and carry the extents gridy[ny0], gridz[nz1]
			// and gridx[nx0] as labels.
			if(pltaxis==1)
			{	double y3=(win_ymax-win_ymin)/20;
				double x4 =(win_xmax-win_xmin)/20;
				double x5=(win_xmax-win_xmin)/200;
				double x3= gridy[ny0]+gridx[nx0]*Math.Cos(theta);
				x2=gridx[nx0]*Math.Cos(theta);y2=x2*Math.Tan(theta);
				grx[1]=x3;gry[1]=y2;grx[2]=x3 +x4;gry[2]=y2;
				SetPoint (ref polygon[1], grx[1], gry[1]);
				SetPoint (ref polygon[2], grx[2], gry[2]);
				gw1.DrawLine (PenAxis,polygon[1],polygon[2]);
				re1=new Rectangle(polygon[2],new Size((int)winwidth,(int)winheight));
				gw1.DrawString(" long. hori. ( axis - y ) ",fonttxt,solidBrushtxt,re1);
				grx[3]=x3;gry[3]=y2+.5*y3;
				SetPoint(ref polygon[3], grx[3], gry[3]);
				re1=new Rectangle(polygon[3],new Size((int)winwidth,(int)winheight));
				gw1.DrawString("y="+String.Format("{0:0.0}",gridy[ny0]),fonttxt,solidBrushtxt,re1);
				double x6=gridz[nz1]+y2;
				grx[1]=x2;gry[1]=x6;grx[2]=x2;gry[2]=x6+y3;
				SetPoint (ref polygon[1], grx[1], gry[1]);
				SetPoint (ref polygon[2], grx[2], gry[2]);
				gw1.DrawLine (PenAxis,polygon[1],polygon[2]);
				re1=new Rectangle(polygon[2],new Size((int)winwidth,(int)winheight));
				gw1.DrawString(" vertical ( axis - z ) ",fonttxt,solidBrushtxt,re1);
				grx[3]=x2;gry[3]=x6+.5*y3;
				SetPoint(ref polygon[3], grx[3], gry[3]);
				re1=new Rectangle(polygon[3],new Size((int)winwidth,(int)winheight));
				gw1.DrawString("z="+String.Format("{0:0.0}",gridz[nz1]),
					fonttxt,solidBrushtxt,re1);
				x2=-y3*Math.Cos(theta);
				y2=x2*Math.Tan(theta);
				grx[1]=gridy[1];gry[1]=gridz[1];grx[2]=x2;gry[2]=y2;
				SetPoint (ref polygon[1], grx[1], gry[1]);
				SetPoint (ref polygon[2], grx[2], gry[2]);
				gw1.DrawLine (PenAxis,polygon[1],polygon[2]);
				re1=new Rectangle(polygon[2],new Size((int)winwidth,(int)winheight));
				gw1.DrawString(" tran. hori. (axis x) ",fonttxt,solidBrushtxt,re1);
				grx[3]=gridy[1];gry[3]=gridz[1]+.25*y2;
				SetPoint(ref polygon[3], grx[3], gry[3]);
				re1=new Rectangle(polygon[3],new Size((int)winwidth,(int)winheight));
				gw1.DrawString("x="+String.Format("{0:0.0}",gridx[nx0]),
					fonttxt,solidBrushtxt,re1);			
			}
			// Grid lines in plan, drawn at level nz1.
			if(pltxoy == 1)
			{	for (int j1 =1 ; j1 <= nx0; j1++)
				{	x2=(gridx[nx0]-gridx[j1])*Math.Cos(theta);	y2=x2*Math.Tan(theta);
					grx[1]=x2;gry[1]=gridz[nz1]+y2;
					grx[2]=gridy[ny0]+x2;gry[2]=gridz[nz1]+y2;
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				}
				for (int j1 =1 ; j1 <= ny0; j1++)
				{	x2=gridx[nx0]*Math.Cos(theta);y2=x2*Math.Tan(theta);
					grx[1]=gridy[j1];gry[1]=gridz[nz1];
					grx[2]=gridy[j1]+x2;gry[2]=gridz[nz1]+y2;
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				}}
			// Grid lines on the far y face, from level 1 to nz1.
			if(pltxoz == 1)
			{	for (int j1 =1 ; j1 <= nx0; j1++)
				{	x2=(gridx[nx0]-gridx[j1])*Math.Cos(theta);
					y2=x2*Math.Tan(theta);
					grx[1]=gridy[ny0]+x2;gry[1]=gridz[1]+y2;
					grx[2]=gridy[ny0]+x2;gry[2]=gridz[nz1]+y2;
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				}
				for (int j1 =1 ; j1 <= nz1; j1++)
				{	x2=gridx[nx0]*Math.Cos(theta);y2=x2*Math.Tan(theta);
					grx[1]=gridy[ny0];gry[1]=gridz[j1];
					grx[2]=gridy[ny0]+x2;gry[2]=gridz[j1]+y2;
					SetPoint (ref polygon[1], grx[1], gry[1]);
					SetPoint (ref polygon[2], grx[2], gry[2]);
					gw1.DrawLine (PenLine,polygon[1],polygon[2]);
				}}
			//text----------------------------------------
			for (int i1 =1 ; i1 <= txtno; i1++)
			{	x1=txtxy[i1,1];	y1=txtxy[i1,2];
				// Labels are redrawn at their model coordinates, each with its stored font size
				// cast to an integer.
				SetPoint(ref cursor,x1,y1);
				re1 = new Rectangle (cursor,new Size ((int)winwidth, (int) winheight));
				gw1.DrawString(txt[i1],new Font("Arial",(int)txtxy[i1,3]),
					solidBrushtxt, re1);
			}
		}
	}
}
