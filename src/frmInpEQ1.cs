/*
 * Edits the shaking-mode data as text. The constructor formats each passed value into a text box,
 * joining the node and mass lists with commas, and buttonOK_Click parses the boxes back into the
 * public fields. The passed arrays are only read and never stored, so the caller's data changes
 * only when it copies the fields after an OK result. A parse error shows a message and still
 * closes the dialog without OK, so the user must open it again to retry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace versat_p3d_2010
{
	/// <summary>
	/// Dialog that edits the shaking mode (imode 2) data: nlod, the added mass, the solver value nc,
	/// the output nodes and the input motion. The caller reads the public fields after ShowDialog
	/// returns OK.
	/// </summary>
	public class frmInpEQ1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupEQ1;
		private System.Windows.Forms.GroupBox groupEQ2;
		private System.Windows.Forms.GroupBox groupEQ3;
		private System.Windows.Forms.Label lblnlod;
		private System.Windows.Forms.Label lblnc;
		private System.Windows.Forms.Label lblnode0;
		private System.Windows.Forms.Label lblnpout;
		private System.Windows.Forms.Label lblnodmass;
		private System.Windows.Forms.Label lblpmass;
		private System.Windows.Forms.Label lbliopeq;
		private System.Windows.Forms.Label lbleqtitle;
		private System.Windows.Forms.Label lblnpoint;
		private System.Windows.Forms.Label lbldtime;
		private System.Windows.Forms.Label lblampl;
		private System.Windows.Forms.Label lblfreq;
		private System.Windows.Forms.Label lblfampl;
		private System.Windows.Forms.Label lblnum_perline;
		private System.Windows.Forms.TextBox txtnlod;
		private System.Windows.Forms.TextBox txtnc;
		private System.Windows.Forms.TextBox txtnpout;
		private System.Windows.Forms.TextBox txtnodmass;
		private System.Windows.Forms.TextBox txtpmass;
		private System.Windows.Forms.TextBox txtiopeq;
		private System.Windows.Forms.TextBox txteqtitle;
		private System.Windows.Forms.TextBox txtnpoint;
		private System.Windows.Forms.TextBox txtdtime;
		private System.Windows.Forms.TextBox txtampl;
		private System.Windows.Forms.TextBox txtfreq;
		private System.Windows.Forms.TextBox txtfampl;
		private System.Windows.Forms.TextBox txtnum_perline;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public int nlod;
		/// <summary>
		/// Node that carries the nine values of pmass. The caller writes the mass line only when
		/// nodmass is above 0.
		/// </summary>
		public int nodmass;
		/// <summary>
		/// 0: harmonic motion (npoint, dtime, ampl, freq). 1: recorded motion appended to the
		/// data file by hand (npoint, dtime, fampl, num_perline).
		/// </summary>
		public int iopeq;
		/// <summary>
		/// Number of output nodes, taken on OK from the count of entries in the node list.
		/// </summary>
		public int nnpout;
		public int num_perline;
		public int nc;
		public int npoint;
		public double dtime;
		public double fampl;
		public double ampl;
		public double freq;
		public string eqtitle;
		/// <summary>
		/// Output nodes in npout[1..nnpout]. Index 0 is unused and the entries after nnpout stay 0.
		/// </summary>
		public int[] npout = new int[100];
		/// <summary>
		/// Masses at node nodmass in pmass[1..9]. Index 0 is unused.
		/// </summary>
		public double[] pmass = new double[10];

		/// <summary>
		/// The parameters shadow the fields of the same name and only fill the text boxes. The
		/// public fields are written in buttonOK_Click. ToString here and Parse on OK both use the
		/// current culture, as the data file does. node0 is only shown.
		/// </summary>
		public frmInpEQ1(int nlod,int nodmass,double[] pmass,int iopeq,int nnpout,int[] npout,
			int num_perline,int nc,int npoint,int node0,double dtime,double fampl,double ampl,
			double freq,string eqtitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtnlod.Text = nlod.ToString();
			txtnc.Text = nc.ToString();
			// This replaces the designer's label text with the same wording plus the value. node0
			// has no field and no text box, so it never comes back to the caller.
			lblnode0.Text = "node0 (first pile node on the top level, set by the last save): "
				+ node0.ToString();
			// The lists are joined with "," as the data file writes them.
			string strr = "";
			// Example: nnpout 3 with npout[1..3] = 12, 40, 7 gives "12,40,7". nnpout 0 leaves the
			// box empty, and OK then returns nnpout 0 again.
			for (int i=1; i<=nnpout; i++)
			{	if (i > 1) {strr = strr + ",";}
				strr = strr + npout[i].ToString();
			}
			txtnpout.Text = strr;
			txtnodmass.Text = nodmass.ToString();
			strr = "";
			// All nine masses are shown, zeros included: pmass[1] = 2.5 with the rest 0 gives
			// "2.5,0,0,0,0,0,0,0,0", which parses back to the same nine values.
			for (int j=1; j<=9; j++)
			{	if (j > 1) {strr = strr + ",";}
				strr = strr + pmass[j].ToString();
			}
			txtpmass.Text = strr;
			txtiopeq.Text = iopeq.ToString();
			// A null title shows as an empty box.
			txteqtitle.Text = eqtitle;
			txtnpoint.Text = npoint.ToString();
			txtdtime.Text = dtime.ToString();
			txtampl.Text = ampl.ToString();
			txtfreq.Text = freq.ToString();
			txtfampl.Text = fampl.ToString();
			txtnum_perline.Text = num_perline.ToString();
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
			this.groupEQ1 = new System.Windows.Forms.GroupBox();
			this.txtnpout = new System.Windows.Forms.TextBox();
			this.lblnpout = new System.Windows.Forms.Label();
			this.lblnode0 = new System.Windows.Forms.Label();
			this.txtnc = new System.Windows.Forms.TextBox();
			this.lblnc = new System.Windows.Forms.Label();
			this.txtnlod = new System.Windows.Forms.TextBox();
			this.lblnlod = new System.Windows.Forms.Label();
			this.groupEQ2 = new System.Windows.Forms.GroupBox();
			this.txtpmass = new System.Windows.Forms.TextBox();
			this.lblpmass = new System.Windows.Forms.Label();
			this.txtnodmass = new System.Windows.Forms.TextBox();
			this.lblnodmass = new System.Windows.Forms.Label();
			this.groupEQ3 = new System.Windows.Forms.GroupBox();
			this.txtnum_perline = new System.Windows.Forms.TextBox();
			this.lblnum_perline = new System.Windows.Forms.Label();
			this.txtfampl = new System.Windows.Forms.TextBox();
			this.lblfampl = new System.Windows.Forms.Label();
			this.txtfreq = new System.Windows.Forms.TextBox();
			this.lblfreq = new System.Windows.Forms.Label();
			this.txtampl = new System.Windows.Forms.TextBox();
			this.lblampl = new System.Windows.Forms.Label();
			this.txtdtime = new System.Windows.Forms.TextBox();
			this.lbldtime = new System.Windows.Forms.Label();
			this.txtnpoint = new System.Windows.Forms.TextBox();
			this.lblnpoint = new System.Windows.Forms.Label();
			this.txteqtitle = new System.Windows.Forms.TextBox();
			this.lbleqtitle = new System.Windows.Forms.Label();
			this.txtiopeq = new System.Windows.Forms.TextBox();
			this.lbliopeq = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupEQ1.SuspendLayout();
			this.groupEQ2.SuspendLayout();
			this.groupEQ3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupEQ1
			// 
			this.groupEQ1.Controls.Add(this.txtnpout);
			this.groupEQ1.Controls.Add(this.lblnpout);
			this.groupEQ1.Controls.Add(this.lblnode0);
			this.groupEQ1.Controls.Add(this.txtnc);
			this.groupEQ1.Controls.Add(this.lblnc);
			this.groupEQ1.Controls.Add(this.txtnlod);
			this.groupEQ1.Controls.Add(this.lblnlod);
			this.groupEQ1.Location = new System.Drawing.Point(8, 8);
			this.groupEQ1.Name = "groupEQ1";
			this.groupEQ1.Size = new System.Drawing.Size(536, 184);
			this.groupEQ1.TabIndex = 0;
			this.groupEQ1.TabStop = false;
			this.groupEQ1.Text = "SOLUTION AND OUTPUT";
			// 
			// lblnlod
			// 
			this.lblnlod.Location = new System.Drawing.Point(16, 24);
			this.lblnlod.Name = "lblnlod";
			this.lblnlod.Size = new System.Drawing.Size(360, 24);
			this.lblnlod.TabIndex = 0;
			this.lblnlod.Text = "nlod";
			// 
			// txtnlod
			// 
			this.txtnlod.Location = new System.Drawing.Point(384, 24);
			this.txtnlod.Name = "txtnlod";
			this.txtnlod.Size = new System.Drawing.Size(136, 21);
			this.txtnlod.TabIndex = 1;
			// 
			// lblnc
			// 
			this.lblnc.Location = new System.Drawing.Point(16, 56);
			this.lblnc.Name = "lblnc";
			this.lblnc.Size = new System.Drawing.Size(360, 24);
			this.lblnc.TabIndex = 2;
			this.lblnc.Text = "nc";
			// 
			// txtnc
			// 
			this.txtnc.Location = new System.Drawing.Point(384, 56);
			this.txtnc.Name = "txtnc";
			this.txtnc.Size = new System.Drawing.Size(136, 21);
			this.txtnc.TabIndex = 3;
			// 
			// lblnode0
			// 
			this.lblnode0.Location = new System.Drawing.Point(16, 88);
			this.lblnode0.Name = "lblnode0";
			this.lblnode0.Size = new System.Drawing.Size(504, 24);
			this.lblnode0.TabIndex = 4;
			this.lblnode0.Text = "node0 (first pile node on the top level, set by the last save):";
			// 
			// lblnpout
			// 
			this.lblnpout.Location = new System.Drawing.Point(16, 120);
			this.lblnpout.Name = "lblnpout";
			this.lblnpout.Size = new System.Drawing.Size(504, 24);
			this.lblnpout.TabIndex = 5;
			this.lblnpout.Text = "npout (output nodes, separated by commas; nnpout is their number)";
			// 
			// txtnpout
			// 
			this.txtnpout.Location = new System.Drawing.Point(16, 144);
			this.txtnpout.Name = "txtnpout";
			this.txtnpout.Size = new System.Drawing.Size(504, 21);
			this.txtnpout.TabIndex = 6;
			// 
			// groupEQ2
			// 
			this.groupEQ2.Controls.Add(this.txtpmass);
			this.groupEQ2.Controls.Add(this.lblpmass);
			this.groupEQ2.Controls.Add(this.txtnodmass);
			this.groupEQ2.Controls.Add(this.lblnodmass);
			this.groupEQ2.Location = new System.Drawing.Point(8, 200);
			this.groupEQ2.Name = "groupEQ2";
			this.groupEQ2.Size = new System.Drawing.Size(536, 120);
			this.groupEQ2.TabIndex = 1;
			this.groupEQ2.TabStop = false;
			this.groupEQ2.Text = "MASS";
			// 
			// lblnodmass
			// 
			this.lblnodmass.Location = new System.Drawing.Point(16, 24);
			this.lblnodmass.Name = "lblnodmass";
			this.lblnodmass.Size = new System.Drawing.Size(360, 24);
			this.lblnodmass.TabIndex = 0;
			this.lblnodmass.Text = "nodmass (node that carries the masses pmass)";
			// 
			// txtnodmass
			// 
			this.txtnodmass.Location = new System.Drawing.Point(384, 24);
			this.txtnodmass.Name = "txtnodmass";
			this.txtnodmass.Size = new System.Drawing.Size(136, 21);
			this.txtnodmass.TabIndex = 1;
			// 
			// lblpmass
			// 
			this.lblpmass.Location = new System.Drawing.Point(16, 56);
			this.lblpmass.Name = "lblpmass";
			this.lblpmass.Size = new System.Drawing.Size(504, 24);
			this.lblpmass.TabIndex = 2;
			this.lblpmass.Text = "pmass (nine values at node nodmass, separated by commas)";
			// 
			// txtpmass
			// 
			this.txtpmass.Location = new System.Drawing.Point(16, 80);
			this.txtpmass.Name = "txtpmass";
			this.txtpmass.Size = new System.Drawing.Size(504, 21);
			this.txtpmass.TabIndex = 3;
			// 
			// groupEQ3
			// 
			this.groupEQ3.Controls.Add(this.txtnum_perline);
			this.groupEQ3.Controls.Add(this.lblnum_perline);
			this.groupEQ3.Controls.Add(this.txtfampl);
			this.groupEQ3.Controls.Add(this.lblfampl);
			this.groupEQ3.Controls.Add(this.txtfreq);
			this.groupEQ3.Controls.Add(this.lblfreq);
			this.groupEQ3.Controls.Add(this.txtampl);
			this.groupEQ3.Controls.Add(this.lblampl);
			this.groupEQ3.Controls.Add(this.txtdtime);
			this.groupEQ3.Controls.Add(this.lbldtime);
			this.groupEQ3.Controls.Add(this.txtnpoint);
			this.groupEQ3.Controls.Add(this.lblnpoint);
			this.groupEQ3.Controls.Add(this.txteqtitle);
			this.groupEQ3.Controls.Add(this.lbleqtitle);
			this.groupEQ3.Controls.Add(this.txtiopeq);
			this.groupEQ3.Controls.Add(this.lbliopeq);
			this.groupEQ3.Location = new System.Drawing.Point(8, 328);
			this.groupEQ3.Name = "groupEQ3";
			this.groupEQ3.Size = new System.Drawing.Size(536, 288);
			this.groupEQ3.TabIndex = 2;
			this.groupEQ3.TabStop = false;
			this.groupEQ3.Text = "INPUT MOTION";
			// 
			// lbliopeq
			// 
			this.lbliopeq.Location = new System.Drawing.Point(16, 24);
			this.lbliopeq.Name = "lbliopeq";
			this.lbliopeq.Size = new System.Drawing.Size(360, 24);
			this.lbliopeq.TabIndex = 0;
			this.lbliopeq.Text = "iopeq (0: harmonic motion; 1: recorded motion)";
			// 
			// txtiopeq
			// 
			this.txtiopeq.Location = new System.Drawing.Point(384, 24);
			this.txtiopeq.Name = "txtiopeq";
			this.txtiopeq.Size = new System.Drawing.Size(136, 21);
			this.txtiopeq.TabIndex = 1;
			// 
			// lbleqtitle
			// 
			this.lbleqtitle.Location = new System.Drawing.Point(16, 56);
			this.lbleqtitle.Name = "lbleqtitle";
			this.lbleqtitle.Size = new System.Drawing.Size(160, 24);
			this.lbleqtitle.TabIndex = 2;
			this.lbleqtitle.Text = "eqtitle (motion name)";
			// 
			// txteqtitle
			// 
			this.txteqtitle.Location = new System.Drawing.Point(184, 56);
			this.txteqtitle.Name = "txteqtitle";
			this.txteqtitle.Size = new System.Drawing.Size(336, 21);
			this.txteqtitle.TabIndex = 3;
			// 
			// lblnpoint
			// 
			this.lblnpoint.Location = new System.Drawing.Point(16, 88);
			this.lblnpoint.Name = "lblnpoint";
			this.lblnpoint.Size = new System.Drawing.Size(360, 24);
			this.lblnpoint.TabIndex = 4;
			this.lblnpoint.Text = "npoint (number of points; record length)";
			// 
			// txtnpoint
			// 
			this.txtnpoint.Location = new System.Drawing.Point(384, 88);
			this.txtnpoint.Name = "txtnpoint";
			this.txtnpoint.Size = new System.Drawing.Size(136, 21);
			this.txtnpoint.TabIndex = 5;
			// 
			// lbldtime
			// 
			this.lbldtime.Location = new System.Drawing.Point(16, 120);
			this.lbldtime.Name = "lbldtime";
			this.lbldtime.Size = new System.Drawing.Size(360, 24);
			this.lbldtime.TabIndex = 6;
			this.lbldtime.Text = "dtime (time step)";
			// 
			// txtdtime
			// 
			this.txtdtime.Location = new System.Drawing.Point(384, 120);
			this.txtdtime.Name = "txtdtime";
			this.txtdtime.Size = new System.Drawing.Size(136, 21);
			this.txtdtime.TabIndex = 7;
			// 
			// lblampl
			// 
			this.lblampl.Location = new System.Drawing.Point(16, 152);
			this.lblampl.Name = "lblampl";
			this.lblampl.Size = new System.Drawing.Size(360, 24);
			this.lblampl.TabIndex = 8;
			this.lblampl.Text = "ampl (amplitude, harmonic motion)";
			// 
			// txtampl
			// 
			this.txtampl.Location = new System.Drawing.Point(384, 152);
			this.txtampl.Name = "txtampl";
			this.txtampl.Size = new System.Drawing.Size(136, 21);
			this.txtampl.TabIndex = 9;
			// 
			// lblfreq
			// 
			this.lblfreq.Location = new System.Drawing.Point(16, 184);
			this.lblfreq.Name = "lblfreq";
			this.lblfreq.Size = new System.Drawing.Size(360, 24);
			this.lblfreq.TabIndex = 10;
			this.lblfreq.Text = "freq (frequency, harmonic motion)";
			// 
			// txtfreq
			// 
			this.txtfreq.Location = new System.Drawing.Point(384, 184);
			this.txtfreq.Name = "txtfreq";
			this.txtfreq.Size = new System.Drawing.Size(136, 21);
			this.txtfreq.TabIndex = 11;
			// 
			// lblfampl
			// 
			this.lblfampl.Location = new System.Drawing.Point(16, 216);
			this.lblfampl.Name = "lblfampl";
			this.lblfampl.Size = new System.Drawing.Size(360, 24);
			this.lblfampl.TabIndex = 12;
			this.lblfampl.Text = "fampl (amplitude factor, recorded motion)";
			// 
			// txtfampl
			// 
			this.txtfampl.Location = new System.Drawing.Point(384, 216);
			this.txtfampl.Name = "txtfampl";
			this.txtfampl.Size = new System.Drawing.Size(136, 21);
			this.txtfampl.TabIndex = 13;
			// 
			// lblnum_perline
			// 
			this.lblnum_perline.Location = new System.Drawing.Point(16, 248);
			this.lblnum_perline.Name = "lblnum_perline";
			this.lblnum_perline.Size = new System.Drawing.Size(360, 24);
			this.lblnum_perline.TabIndex = 14;
			this.lblnum_perline.Text = "num_perline (values per line, recorded motion)";
			// 
			// txtnum_perline
			// 
			this.txtnum_perline.Location = new System.Drawing.Point(384, 248);
			this.txtnum_perline.Name = "txtnum_perline";
			this.txtnum_perline.Size = new System.Drawing.Size(136, 21);
			this.txtnum_perline.TabIndex = 15;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(400, 624);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(144, 32);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(8, 624);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(144, 32);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "CANCEL";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// frmInpEQ1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(554, 664);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupEQ3);
			this.Controls.Add(this.groupEQ2);
			this.Controls.Add(this.groupEQ1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmInpEQ1";
			this.Text = "VERSAT-P3D Setup for Shaking Mode";
			this.groupEQ1.ResumeLayout(false);
			this.groupEQ1.PerformLayout();
			this.groupEQ2.ResumeLayout(false);
			this.groupEQ2.PerformLayout();
			this.groupEQ3.ResumeLayout(false);
			this.groupEQ3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Parses every box in turn and sets DialogResult to OK only after the last one succeeds;
		/// the finally block closes the form either way.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// The scalar fields are written one by one. If a later parse throws, the earlier
				// fields already hold new values, so read them only when the result is OK.
				this.nlod = int.Parse(this.txtnlod.Text);
				this.nc = int.Parse(this.txtnc.Text);
				this.nodmass = int.Parse(this.txtnodmass.Text);
				this.iopeq = int.Parse(this.txtiopeq.Text);
				this.npoint = int.Parse(this.txtnpoint.Text);
				this.dtime = double.Parse(this.txtdtime.Text);
				this.ampl = double.Parse(this.txtampl.Text);
				this.freq = double.Parse(this.txtfreq.Text);
				this.fampl = double.Parse(this.txtfampl.Text);
				this.num_perline = int.Parse(this.txtnum_perline.Text);
				this.eqtitle = this.txteqtitle.Text;
				// The lists are parsed into new arrays, which replace the fields only when every
				// entry parsed. An empty or blank list gives no entries. An empty entry, as in
				// "1,,2" or a trailing comma, does not parse. More than 99 nodes or 9 masses run
				// past the array and end up in the catch below like a bad number.
				int[] nodes = new int[100];
				int k = 0;
				string[] tmp1;
				if (this.txtnpout.Text.Trim().Length > 0)
				{	tmp1 = this.txtnpout.Text.Split(',');
					for (int i=0; i<tmp1.Length; i++)
					{	nodes[i+1] = int.Parse(tmp1[i]);	}
					k = tmp1.Length;
				}
				double[] masses = new double[10];
				if (this.txtpmass.Text.Trim().Length > 0)
				{	tmp1 = this.txtpmass.Text.Split(',');
					// Fewer than nine values leave the remaining masses at 0.
					for (int j=0; j<tmp1.Length; j++)
					{	masses[j+1] = double.Parse(tmp1[j]);	}
				}
				// New arrays replace the field references rather than filling the old arrays, so
				// an array taken from npout or pmass earlier keeps its old values.
				this.npout = nodes;
				this.nnpout = k;
				this.pmass = masses;
				DialogResult = DialogResult.OK;
			} 
			catch 
			{
				// No field is reset here. Scalars parsed before the failing box keep their new
				// values, while the two lists keep their previous ones.
				MessageBox.Show("Input number Error","VERSAT-P3D Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally 
			{
				// Runs on success and on error alike. After an error DialogResult is still None,
				// so closing the modal form makes ShowDialog return Cancel.
				Close();
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves every field as it was, and whatever was typed is discarded with the form.
			Close();
		}
	}
}
