/*
 * Presets fourteen text boxes from the constructor arguments, then copies them back into the
 * public fields on OK. The title is copied as raw text, six values go through int.Parse and seven
 * through double.Parse. The constructor never assigns the fields, so until a successful OK they
 * keep their defaults (null and 0), not the values passed in. ShowDialog returns OK only when
 * every box parsed; Cancel and input errors both just close the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	/// <summary>
	/// Dialog that edits the general control parameters of the problem. The caller reads the
	/// public fields after ShowDialog returns OK.
	/// </summary>
	public class frmGeneralpara : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each label sits at x 16 and its text box at x 400 in the same row, and the rows are 28
		/// pixels apart, starting at y 24.
		/// </summary>
		private System.Windows.Forms.GroupBox groupGeneral1;
		private System.Windows.Forms.Label lbltitle;
		private System.Windows.Forms.Label lblichang;
		private System.Windows.Forms.Label lblimode;
		private System.Windows.Forms.Label lblkimp;
		private System.Windows.Forms.Label lblirock;
		private System.Windows.Forms.Label lblisym;
		private System.Windows.Forms.Label lblnomeg;
		private System.Windows.Forms.Label lblgacce;
		private System.Windows.Forms.Label lblunitww;
		private System.Windows.Forms.Label lblpa;
		private System.Windows.Forms.Label lblshear0;
		private System.Windows.Forms.Label lblmom0;
		private System.Windows.Forms.Label lblomeg0;
		private System.Windows.Forms.Label lbldomeg;
		private System.Windows.Forms.TextBox txttitle;
		private System.Windows.Forms.TextBox txtichang;
		private System.Windows.Forms.TextBox txtimode;
		private System.Windows.Forms.TextBox txtkimp;
		private System.Windows.Forms.TextBox txtirock;
		private System.Windows.Forms.TextBox txtisym;
		private System.Windows.Forms.TextBox txtnomeg;
		private System.Windows.Forms.TextBox txtgacce;
		private System.Windows.Forms.TextBox txtunitww;
		private System.Windows.Forms.TextBox txtpa;
		private System.Windows.Forms.TextBox txtshear0;
		private System.Windows.Forms.TextBox txtmom0;
		private System.Windows.Forms.TextBox txtomeg0;
		private System.Windows.Forms.TextBox txtdomeg;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		/// <summary>
		/// Taken as typed with no parsing, so an empty title is accepted.
		/// </summary>
		public string title;
		/// <summary>
		/// These six ints go through int.Parse, so a blank box or a value such as "1.0" goes to the
		/// error path in buttonOK_Click.
		/// </summary>
		public int ichang;
		public int imode;
		public int kimp;
		public int irock;
		public int isym;
		public int nomeg;
		/// <summary>
		/// These seven doubles are not range-checked, so zero or negative values are passed on
		/// unchanged.
		/// </summary>
		public double gacce;
		public double unitww;
		public double pa;
		public double shear0;
		public double mom0;
		public double omeg0;
		public double domeg;

		/// <summary>
		/// The parameters shadow the fields of the same name and only preset the text boxes. The
		/// public fields are written in buttonOK_Click. ToString here and Parse on OK both use the
		/// current culture, so the decimal separator matches on the way back.
		/// </summary>
		public frmGeneralpara(string title,int ichang,int imode,int kimp,int irock,int isym,
			int nomeg,double gacce,double unitww,double pa,double shear0,double mom0,
			double omeg0,double domeg)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txttitle.Text = title;
			txtichang.Text = ichang.ToString();
			txtimode.Text = imode.ToString();
			txtkimp.Text = kimp.ToString();
			txtirock.Text = irock.ToString();
			txtisym.Text = isym.ToString();
			txtnomeg.Text = nomeg.ToString();
			txtgacce.Text = gacce.ToString();
			txtunitww.Text = unitww.ToString();
			txtpa.Text = pa.ToString();
			txtshear0.Text = shear0.ToString();
			txtmom0.Text = mom0.ToString();
			txtomeg0.Text = omeg0.ToString();
			txtdomeg.Text = domeg.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and only base.Dispose
			// does any work.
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
			this.groupGeneral1 = new System.Windows.Forms.GroupBox();
			this.txttitle = new System.Windows.Forms.TextBox();
			this.txtichang = new System.Windows.Forms.TextBox();
			this.txtimode = new System.Windows.Forms.TextBox();
			this.txtkimp = new System.Windows.Forms.TextBox();
			this.txtirock = new System.Windows.Forms.TextBox();
			this.txtisym = new System.Windows.Forms.TextBox();
			this.txtnomeg = new System.Windows.Forms.TextBox();
			this.txtgacce = new System.Windows.Forms.TextBox();
			this.txtunitww = new System.Windows.Forms.TextBox();
			this.txtpa = new System.Windows.Forms.TextBox();
			this.txtshear0 = new System.Windows.Forms.TextBox();
			this.txtmom0 = new System.Windows.Forms.TextBox();
			this.txtomeg0 = new System.Windows.Forms.TextBox();
			this.txtdomeg = new System.Windows.Forms.TextBox();
			this.lbltitle = new System.Windows.Forms.Label();
			this.lblichang = new System.Windows.Forms.Label();
			this.lblimode = new System.Windows.Forms.Label();
			this.lblkimp = new System.Windows.Forms.Label();
			this.lblirock = new System.Windows.Forms.Label();
			this.lblisym = new System.Windows.Forms.Label();
			this.lblnomeg = new System.Windows.Forms.Label();
			this.lblgacce = new System.Windows.Forms.Label();
			this.lblunitww = new System.Windows.Forms.Label();
			this.lblpa = new System.Windows.Forms.Label();
			this.lblshear0 = new System.Windows.Forms.Label();
			this.lblmom0 = new System.Windows.Forms.Label();
			this.lblomeg0 = new System.Windows.Forms.Label();
			this.lbldomeg = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupGeneral1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGeneral1
			// 
			this.groupGeneral1.Controls.Add(this.txttitle);
			this.groupGeneral1.Controls.Add(this.txtichang);
			this.groupGeneral1.Controls.Add(this.txtimode);
			this.groupGeneral1.Controls.Add(this.txtkimp);
			this.groupGeneral1.Controls.Add(this.txtirock);
			this.groupGeneral1.Controls.Add(this.txtisym);
			this.groupGeneral1.Controls.Add(this.txtnomeg);
			this.groupGeneral1.Controls.Add(this.txtgacce);
			this.groupGeneral1.Controls.Add(this.txtunitww);
			this.groupGeneral1.Controls.Add(this.txtpa);
			this.groupGeneral1.Controls.Add(this.txtshear0);
			this.groupGeneral1.Controls.Add(this.txtmom0);
			this.groupGeneral1.Controls.Add(this.txtomeg0);
			this.groupGeneral1.Controls.Add(this.txtdomeg);
			this.groupGeneral1.Controls.Add(this.lbltitle);
			this.groupGeneral1.Controls.Add(this.lblichang);
			this.groupGeneral1.Controls.Add(this.lblimode);
			this.groupGeneral1.Controls.Add(this.lblkimp);
			this.groupGeneral1.Controls.Add(this.lblirock);
			this.groupGeneral1.Controls.Add(this.lblisym);
			this.groupGeneral1.Controls.Add(this.lblnomeg);
			this.groupGeneral1.Controls.Add(this.lblgacce);
			this.groupGeneral1.Controls.Add(this.lblunitww);
			this.groupGeneral1.Controls.Add(this.lblpa);
			this.groupGeneral1.Controls.Add(this.lblshear0);
			this.groupGeneral1.Controls.Add(this.lblmom0);
			this.groupGeneral1.Controls.Add(this.lblomeg0);
			this.groupGeneral1.Controls.Add(this.lbldomeg);
			this.groupGeneral1.Location = new System.Drawing.Point(8, 8);
			this.groupGeneral1.Name = "groupGeneral1";
			this.groupGeneral1.Size = new System.Drawing.Size(520, 420);
			this.groupGeneral1.TabIndex = 0;
			this.groupGeneral1.TabStop = false;
			this.groupGeneral1.Text = "GENERAL PARAMETERS";
			// 
			// lbltitle
			// 
			this.lbltitle.Location = new System.Drawing.Point(16, 24);
			this.lbltitle.Name = "lbltitle";
			this.lbltitle.Size = new System.Drawing.Size(376, 24);
			this.lbltitle.TabIndex = 0;
			this.lbltitle.Text = "title";
			// 
			// txttitle
			// 
			this.txttitle.Location = new System.Drawing.Point(400, 24);
			this.txttitle.Name = "txttitle";
			this.txttitle.Size = new System.Drawing.Size(104, 21);
			this.txttitle.TabIndex = 1;
			// 
			// lblichang
			// 
			this.lblichang.Location = new System.Drawing.Point(16, 52);
			this.lblichang.Name = "lblichang";
			this.lblichang.Size = new System.Drawing.Size(376, 24);
			this.lblichang.TabIndex = 2;
			this.lblichang.Text = "ichang (0: soil = rock; 1: rock not equal soil)";
			// 
			// txtichang
			// 
			this.txtichang.Location = new System.Drawing.Point(400, 52);
			this.txtichang.Name = "txtichang";
			this.txtichang.Size = new System.Drawing.Size(104, 21);
			this.txtichang.TabIndex = 3;
			// 
			// lblimode
			// 
			this.lblimode.Location = new System.Drawing.Point(16, 80);
			this.lblimode.Name = "lblimode";
			this.lblimode.Size = new System.Drawing.Size(376, 24);
			this.lblimode.TabIndex = 4;
			this.lblimode.Text = "imode (1: shear0 and mom0 are written; 2: shaking mode)";
			// 
			// txtimode
			// 
			this.txtimode.Location = new System.Drawing.Point(400, 80);
			this.txtimode.Name = "txtimode";
			this.txtimode.Size = new System.Drawing.Size(104, 21);
			this.txtimode.TabIndex = 5;
			// 
			// lblkimp
			// 
			this.lblkimp.Location = new System.Drawing.Point(16, 108);
			this.lblkimp.Name = "lblkimp";
			this.lblkimp.Size = new System.Drawing.Size(376, 24);
			this.lblkimp.TabIndex = 6;
			this.lblkimp.Text = "kimp";
			// 
			// txtkimp
			// 
			this.txtkimp.Location = new System.Drawing.Point(400, 108);
			this.txtkimp.Name = "txtkimp";
			this.txtkimp.Size = new System.Drawing.Size(104, 21);
			this.txtkimp.TabIndex = 7;
			// 
			// lblirock
			// 
			this.lblirock.Location = new System.Drawing.Point(16, 136);
			this.lblirock.Name = "lblirock";
			this.lblirock.Size = new System.Drawing.Size(376, 24);
			this.lblirock.TabIndex = 8;
			this.lblirock.Text = "irock";
			// 
			// txtirock
			// 
			this.txtirock.Location = new System.Drawing.Point(400, 136);
			this.txtirock.Name = "txtirock";
			this.txtirock.Size = new System.Drawing.Size(104, 21);
			this.txtirock.TabIndex = 9;
			// 
			// lblisym
			// 
			this.lblisym.Location = new System.Drawing.Point(16, 164);
			this.lblisym.Name = "lblisym";
			this.lblisym.Size = new System.Drawing.Size(376, 24);
			this.lblisym.TabIndex = 10;
			this.lblisym.Text = "isym (1: symmetric model)";
			// 
			// txtisym
			// 
			this.txtisym.Location = new System.Drawing.Point(400, 164);
			this.txtisym.Name = "txtisym";
			this.txtisym.Size = new System.Drawing.Size(104, 21);
			this.txtisym.TabIndex = 11;
			// 
			// lblnomeg
			// 
			this.lblnomeg.Location = new System.Drawing.Point(16, 192);
			this.lblnomeg.Name = "lblnomeg";
			this.lblnomeg.Size = new System.Drawing.Size(376, 24);
			this.lblnomeg.TabIndex = 12;
			this.lblnomeg.Text = "nomeg (frequencies)";
			// 
			// txtnomeg
			// 
			this.txtnomeg.Location = new System.Drawing.Point(400, 192);
			this.txtnomeg.Name = "txtnomeg";
			this.txtnomeg.Size = new System.Drawing.Size(104, 21);
			this.txtnomeg.TabIndex = 13;
			// 
			// lblgacce
			// 
			this.lblgacce.Location = new System.Drawing.Point(16, 220);
			this.lblgacce.Name = "lblgacce";
			this.lblgacce.Size = new System.Drawing.Size(376, 24);
			this.lblgacce.TabIndex = 14;
			this.lblgacce.Text = "gacce (gravity acceleration)";
			// 
			// txtgacce
			// 
			this.txtgacce.Location = new System.Drawing.Point(400, 220);
			this.txtgacce.Name = "txtgacce";
			this.txtgacce.Size = new System.Drawing.Size(104, 21);
			this.txtgacce.TabIndex = 15;
			// 
			// lblunitww
			// 
			this.lblunitww.Location = new System.Drawing.Point(16, 248);
			this.lblunitww.Name = "lblunitww";
			this.lblunitww.Size = new System.Drawing.Size(376, 24);
			this.lblunitww.TabIndex = 16;
			this.lblunitww.Text = "unitww (unit weight for soil unit weights)";
			// 
			// txtunitww
			// 
			this.txtunitww.Location = new System.Drawing.Point(400, 248);
			this.txtunitww.Name = "txtunitww";
			this.txtunitww.Size = new System.Drawing.Size(104, 21);
			this.txtunitww.TabIndex = 17;
			// 
			// lblpa
			// 
			this.lblpa.Location = new System.Drawing.Point(16, 276);
			this.lblpa.Name = "lblpa";
			this.lblpa.Size = new System.Drawing.Size(376, 24);
			this.lblpa.TabIndex = 18;
			this.lblpa.Text = "pa";
			// 
			// txtpa
			// 
			this.txtpa.Location = new System.Drawing.Point(400, 276);
			this.txtpa.Name = "txtpa";
			this.txtpa.Size = new System.Drawing.Size(104, 21);
			this.txtpa.TabIndex = 19;
			// 
			// lblshear0
			// 
			this.lblshear0.Location = new System.Drawing.Point(16, 304);
			this.lblshear0.Name = "lblshear0";
			this.lblshear0.Size = new System.Drawing.Size(376, 24);
			this.lblshear0.TabIndex = 20;
			this.lblshear0.Text = "shear0";
			// 
			// txtshear0
			// 
			this.txtshear0.Location = new System.Drawing.Point(400, 304);
			this.txtshear0.Name = "txtshear0";
			this.txtshear0.Size = new System.Drawing.Size(104, 21);
			this.txtshear0.TabIndex = 21;
			// 
			// lblmom0
			// 
			this.lblmom0.Location = new System.Drawing.Point(16, 332);
			this.lblmom0.Name = "lblmom0";
			this.lblmom0.Size = new System.Drawing.Size(376, 24);
			this.lblmom0.TabIndex = 22;
			this.lblmom0.Text = "mom0";
			// 
			// txtmom0
			// 
			this.txtmom0.Location = new System.Drawing.Point(400, 332);
			this.txtmom0.Name = "txtmom0";
			this.txtmom0.Size = new System.Drawing.Size(104, 21);
			this.txtmom0.TabIndex = 23;
			// 
			// lblomeg0
			// 
			this.lblomeg0.Location = new System.Drawing.Point(16, 360);
			this.lblomeg0.Name = "lblomeg0";
			this.lblomeg0.Size = new System.Drawing.Size(376, 24);
			this.lblomeg0.TabIndex = 24;
			this.lblomeg0.Text = "omeg0 (frequencies)";
			// 
			// txtomeg0
			// 
			this.txtomeg0.Location = new System.Drawing.Point(400, 360);
			this.txtomeg0.Name = "txtomeg0";
			this.txtomeg0.Size = new System.Drawing.Size(104, 21);
			this.txtomeg0.TabIndex = 25;
			// 
			// lbldomeg
			// 
			this.lbldomeg.Location = new System.Drawing.Point(16, 388);
			this.lbldomeg.Name = "lbldomeg";
			this.lbldomeg.Size = new System.Drawing.Size(376, 24);
			this.lbldomeg.TabIndex = 26;
			this.lbldomeg.Text = "domeg (frequencies)";
			// 
			// txtdomeg
			// 
			this.txtdomeg.Location = new System.Drawing.Point(400, 388);
			this.txtdomeg.Name = "txtdomeg";
			this.txtdomeg.Size = new System.Drawing.Size(104, 21);
			this.txtdomeg.TabIndex = 27;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(384, 436);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(144, 32);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(8, 436);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(144, 32);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmGeneralpara
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(536, 472);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupGeneral1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmGeneralpara";
			this.Text = "VERSAT-P3D Control Parameters";
			this.groupGeneral1.ResumeLayout(false);
			this.groupGeneral1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// The fields are written one by one. If a later parse throws, the earlier fields
				// already hold new values, so read them only when the result is OK.
				this.title = this.txttitle.Text;
				// The boxes are parsed in order, and the first bad one stops the rest. For
				// example, "abc" in nomeg leaves title through isym updated, while gacce through
				// domeg keep their old values.
				this.ichang = int.Parse(this.txtichang.Text);
				this.imode = int.Parse(this.txtimode.Text);
				this.kimp = int.Parse(this.txtkimp.Text);
				this.irock = int.Parse(this.txtirock.Text);
				this.isym = int.Parse(this.txtisym.Text);
				this.nomeg = int.Parse(this.txtnomeg.Text);
				this.gacce = double.Parse(this.txtgacce.Text);
				this.unitww = double.Parse(this.txtunitww.Text);
				this.pa = double.Parse(this.txtpa.Text);
				this.shear0 = double.Parse(this.txtshear0.Text);
				this.mom0 = double.Parse(this.txtmom0.Text);
				this.omeg0 = double.Parse(this.txtomeg0.Text);
				this.domeg = double.Parse(this.txtdomeg.Text);
				// This is the last statement in the try, so no path that throws ever reaches it.
				// It is the only place that makes ShowDialog return OK.
				DialogResult = DialogResult.OK;
			} 
			catch 
			{
				// DialogResult is still unset here, so the Close in finally makes ShowDialog
				// return Cancel.
				MessageBox.Show("Input number Error","VERSAT-P3D Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally 
			{
				// This runs on both paths, so the dialog closes even after an input error.
				Close();
			}
		}

		/// <summary>
		/// No field is written here, so after Cancel the fields still hold whatever they had before
		/// the dialog was shown.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
