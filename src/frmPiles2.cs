using System;

namespace versat_p3d_2010
{
	/// <summary>
	/// Table of piles on the plan cells (layout type 2), each at its cell's centre. It is the
	/// table of frmPiles, one row for each cell.
	/// </summary>
	public class frmPiles2 : frmPiles
	{
		/// <summary>
		/// Row ij-1 for ij=(j-1)*(ny0-1)+k, j=1..nx0-1, k=1..ny0-1.
		/// </summary>
		public frmPiles2(int nx0,int ny0,double[] gridx,double[] gridy,int nopile,
			double[,] p_mxyz,int[] ielemp) : base(2)
		{
			for(int j=1;j<=nx0-1;j=j+1)
			{
				for(int k=1;k<=ny0-1;k=k+1)
				{
					int ij=(j-1)*(ny0-1)+k;
					addRow(ij,.5*(gridx[j]+gridx[j+1]),.5*(gridy[k]+gridy[k+1]),ielemp[ij],
						nopile,p_mxyz);
				}
			}
		}
	}
}
