/*
 * Dialog for choosing which parts of the pile model view are drawn, and the rotation angle.
 * Display flags arrive as ints, where 1 means shown. The constructor ticks the matching check
 * boxes but does not copy the flags into the public fields. On Accept Changes the angle text is
 * parsed into theta first, then each ticked box sets its field to 1, and the form closes with
 * DialogResult OK. The caller should read the fields only when that result is OK.
 */
using System;
using System.Windows.Forms;

namespace versat_p3d_2010
{
    public class frmViewOptions : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkSym;
        private System.Windows.Forms.CheckBox checkMat;
        private System.Windows.Forms.CheckBox checkAxis;
        private System.Windows.Forms.CheckBox check3D;
        private System.Windows.Forms.CheckBox checkYoz;
        private System.Windows.Forms.CheckBox checkXoy;
        private System.Windows.Forms.CheckBox checkXoz;
        private System.Windows.Forms.CheckBox checkCap;
        private System.Windows.Forms.CheckBox checkPosition;
        private System.Windows.Forms.CheckBox checkPileWG;
        private System.Windows.Forms.TextBox textRotAngle;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Outputs for the caller, with 1 meaning shown; nothing here assigns 0, so a field whose
        /// box is unticked at OK keeps its default of 0.
        /// </summary>
        public int plt3d;
        public int pltxoy;
        public int pltyoz;
        public int pltxoz;
        public int pltposition;
        public int pltcap;
        public int pltpileag;
        public int pltpilewg;
        public int pltaxis;
        public int pltmat;
        public int pltsym;
        /// <summary>
        /// Angle parsed from textRotAngle, whose text starts at 45 each time the form is built,
        /// because no angle is passed into the constructor.
        /// </summary>
        public double theta;

        public frmViewOptions(int plt3d,int pltxoy,int pltyoz,int pltxoz,
            int pltposition,int pltcap,int pltpileag,int pltpilewg,int pltaxis,
            int pltmat,int pltsym)
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
            // The parameters shadow the fields of the same name, so these tests read the
            // arguments; only the exact value 1 ticks a box, so 0, 2 or -1 all leave it clear.
            if (plt3d == 1)
            {
                this.check3D.Checked = true;            
            }
            if (pltxoy == 1)
            {
                this.checkXoy.Checked = true;
            }
            if (pltyoz == 1)
            {
                this.checkYoz.Checked = true;
            }
            if (pltxoz == 1)
            {
                this.checkXoz.Checked = true;
            }
            if (pltcap == 1)
            {
                this.checkCap.Checked = true;
            }
            if (pltposition == 1)
            {
                this.checkPosition.Checked = true;
            }
            if (pltpilewg == 1)
            {
                this.checkPileWG.Checked = true;
            }
            if (pltaxis == 1)
            {
                this.checkAxis.Checked = true;
            }
            if (pltmat == 1)
            {
                this.checkMat.Checked = true;
            }
            if (pltsym == 1)
            {
                this.checkSym.Checked = true;
            }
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkCap = new System.Windows.Forms.CheckBox();
            this.checkPileWG = new System.Windows.Forms.CheckBox();
            this.checkXoz = new System.Windows.Forms.CheckBox();
            this.checkXoy = new System.Windows.Forms.CheckBox();
            this.checkYoz = new System.Windows.Forms.CheckBox();
            this.check3D = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkSym = new System.Windows.Forms.CheckBox();
            this.checkMat = new System.Windows.Forms.CheckBox();
            this.checkAxis = new System.Windows.Forms.CheckBox();
            this.checkPosition = new System.Windows.Forms.CheckBox();
            this.textRotAngle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textRotAngle);
            this.groupBox1.Controls.Add(this.checkCap);
            this.groupBox1.Controls.Add(this.checkPileWG);
            this.groupBox1.Controls.Add(this.checkXoz);
            this.groupBox1.Controls.Add(this.checkXoy);
            this.groupBox1.Controls.Add(this.checkYoz);
            this.groupBox1.Controls.Add(this.check3D);
            this.groupBox1.Controls.Add(this.buttonCancel);
            this.groupBox1.Controls.Add(this.buttonOK);
            this.groupBox1.Controls.Add(this.checkSym);
            this.groupBox1.Controls.Add(this.checkMat);
            this.groupBox1.Controls.Add(this.checkAxis);
            this.groupBox1.Controls.Add(this.checkPosition);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 464);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // checkCap
            // 
            this.checkCap.Location = new System.Drawing.Point(8, 216);
            this.checkCap.Name = "checkCap";
            this.checkCap.Size = new System.Drawing.Size(176, 32);
            this.checkCap.TabIndex = 15;
            this.checkCap.Text = "Show pile cap and piles above  ground";
            // 
            // checkPileWG
            // 
            this.checkPileWG.Location = new System.Drawing.Point(8, 256);
            this.checkPileWG.Name = "checkPileWG";
            this.checkPileWG.Size = new System.Drawing.Size(160, 32);
            this.checkPileWG.TabIndex = 14;
            this.checkPileWG.Text = "Show piles within ground";
            // 
            // checkXoz
            // 
            this.checkXoz.Location = new System.Drawing.Point(8, 136);
            this.checkXoz.Name = "checkXoz";
            this.checkXoz.Size = new System.Drawing.Size(184, 32);
            this.checkXoz.TabIndex = 13;
            this.checkXoz.Text = "Show XoZ Grid lines (Side)";
            // 
            // checkXoy
            // 
            this.checkXoy.Location = new System.Drawing.Point(8, 96);
            this.checkXoy.Name = "checkXoy";
            this.checkXoy.Size = new System.Drawing.Size(192, 32);
            this.checkXoy.TabIndex = 12;
            this.checkXoy.Text = "Show XoY Grid lines (Top)";
            // 
            // checkYoz
            // 
            this.checkYoz.Location = new System.Drawing.Point(8, 56);
            this.checkYoz.Name = "checkYoz";
            this.checkYoz.Size = new System.Drawing.Size(200, 32);
            this.checkYoz.TabIndex = 11;
            this.checkYoz.Text = "Show YoZ Grid lines (Vertical)";
            // 
            // check3D
            // 
            this.check3D.Location = new System.Drawing.Point(8, 16);
            this.check3D.Name = "check3D";
            this.check3D.Size = new System.Drawing.Size(160, 32);
            this.check3D.TabIndex = 10;
            this.check3D.Text = "Show 3D Frame";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.OrangeRed;
            this.buttonCancel.Location = new System.Drawing.Point(160, 424);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 24);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.LimeGreen;
            this.buttonOK.Location = new System.Drawing.Point(248, 424);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 24);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "Accept Changes";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkSym
            // 
            this.checkSym.Location = new System.Drawing.Point(8, 376);
            this.checkSym.Name = "checkSym";
            this.checkSym.Size = new System.Drawing.Size(376, 32);
            this.checkSym.TabIndex = 4;
            this.checkSym.Text = "Show symmetric line for rocking impedance calculation";
            // 
            // checkMat
            // 
            this.checkMat.Location = new System.Drawing.Point(8, 336);
            this.checkMat.Name = "checkMat";
            this.checkMat.Size = new System.Drawing.Size(376, 32);
            this.checkMat.TabIndex = 3;
            this.checkMat.Text = "Show material colors";
            // 
            // checkAxis
            // 
            this.checkAxis.Location = new System.Drawing.Point(8, 296);
            this.checkAxis.Name = "checkAxis";
            this.checkAxis.Size = new System.Drawing.Size(376, 32);
            this.checkAxis.TabIndex = 2;
            this.checkAxis.Text = "Show X, Y, Z axes";
            // 
            // checkPosition
            // 
            this.checkPosition.Location = new System.Drawing.Point(8, 176);
            this.checkPosition.Name = "checkPosition";
            this.checkPosition.Size = new System.Drawing.Size(256, 32);
            this.checkPosition.TabIndex = 0;
            this.checkPosition.Text = "Show pile locations on XoY";
            // 
            // textRotAngle
            // 
            this.textRotAngle.Location = new System.Drawing.Point(96, 424);
            this.textRotAngle.Name = "textRotAngle";
            this.textRotAngle.Size = new System.Drawing.Size(48, 21);
            this.textRotAngle.TabIndex = 16;
            this.textRotAngle.Text = "45";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 424);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 24);
            this.label1.TabIndex = 17;
            this.label1.Text = "Rotation Angle";
            // 
            // frmViewOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(386, 484);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmViewOptions";
            this.Text = "Define Options to View Model";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Parsed before any flag is touched, so a bad angle leaves every field unchanged.
            try
            {
                this.theta = double.Parse(this.textRotAngle.Text);
            }
            catch
            {
                MessageBox.Show("Input number error!");
                // Returning here keeps the dialog open so the angle can be corrected, unlike
                // frmScale, which closes on bad input.
                return;
            }
            // Only ticked boxes write 1; unticked ones leave their fields as they were. For
            // example, ticking just Show 3D Frame and Show X, Y, Z axes gives plt3d = 1 and
            // pltaxis = 1, and the other flags keep their prior values, which are 0 unless the
            // caller assigned them.
            if (this.check3D.Checked)
            {
                this.plt3d = 1;
            }
            if (this.checkXoy.Checked)
            {
                this.pltxoy = 1;
            }
            if (this.checkYoz.Checked)
            {
                this.pltyoz = 1;
            }
            if (this.checkXoz.Checked)
            {
                this.pltxoz = 1;
            }
            if (this.checkCap.Checked)
            {
                this.pltcap = 1;
            }
            if (this.checkPosition.Checked)
            {
                this.pltposition = 1;
            }
            if (this.checkPileWG.Checked)
            {
                this.pltpilewg = 1;
            }
            if (this.checkAxis.Checked)
            {
                this.pltaxis = 1;
            }
            if (this.checkMat.Checked)
            {
                this.pltmat = 1;
            }
            if (this.checkSym.Checked)
            {
                this.pltsym = 1;
            }
            // The OK result is what tells a modal caller to read the fields; Cancel closes without
            // setting it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
