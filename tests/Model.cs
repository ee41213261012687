using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using versat_p3d_2010;

namespace versat_p3d.Tests
{
	/// <summary>Builds a model through the menus, as a user does, and saves and loads it.</summary>
	static class Model
	{
		/// <summary>
		/// DEFINE > 3D Finite Element Grid: the standard grid (9 x 25 points, pile diameter 0.5)
		/// over z levels 0, 4, 8, 12, 14 of soil unit 2, with the soil surface at 12.
		/// </summary>
		public static void StandardGrid(versat_p3d_2010.versat_p3d main)
		{
			Grid(main, "radioStandard");
		}

		public static void Grid(versat_p3d_2010.versat_p3d main, string method)
		{
			Ui.When<frmXoyGrid>(g =>
			{
				Ui.Click(g, method);
				double[] dz = { 4, 4, 4, 2 };
				for (int j = 0; j < dz.Length; j++) g.tablez.Rows.Add(j + 2, dz[j], 0.0, 2);
				Ui.Type(g, "textZsoil", "12");
				Ui.Click(g, "cmdUpdate");
				Ui.Click(g, "buttonOK");
			});
			Ui.Click(main, "menu3DGrid");
		}

		/// <summary>DEFINE > Pile Length and Unit: marks rows ij-1 as piles with the given lengths and material 1.</summary>
		public static void Piles(versat_p3d_2010.versat_p3d main, int[] ij, double[] length, Action<frmPiles> check = null)
		{
			Ui.When<frmPiles>(p =>
			{
				if (check != null) check(p);
				for (int n = 0; n < ij.Length; n++)
				{
					DataRow row = p.table.Rows[ij[n] - 1];
					row[3] = "Y"; row[4] = length[n]; row[5] = 1.0;
				}
				Ui.Click(p, "buttonOK");
			});
			Ui.Click(main, "menuPiles");
		}

		public static void PileSetting(versat_p3d_2010.versat_p3d main, int type)
		{
			Ui.When<frmPileSetting>(s =>
			{
				Ui.Click(s, "radioType" + type);
				Ui.Click(s, "buttonOK");
			});
			Ui.Click(main, "menuPileSetting");
		}

		/// <summary>Saves as the user does once authorized: the save dialog's FileOk with its file name.</summary>
		public static void Save(versat_p3d_2010.versat_p3d main, string path)
		{
			Ui.FileOk(main, "saveFileP3d", path);
		}

		/// <summary>LOAD DATA's FileOk; the pile dialog that it opens is shown to check, then accepted.</summary>
		public static void Load(versat_p3d_2010.versat_p3d main, string path, Action<frmPiles> check = null)
		{
			Ui.When<frmPiles>(p =>
			{
				if (check != null) check(p);
				Ui.Click(p, "buttonOK");
			});
			Ui.FileOk(main, "openFileP3d", path);
		}

		public static string TempFile(string extension)
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
		}
	}
}
