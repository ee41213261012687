using System;
using System.Collections.Generic;
using System.Windows.Forms;
using versat_p3d_2010;
using Xunit;

namespace versat_p3d.Tests
{
	/// <summary>The 3D grid with its first pile, and the pile layout method.</summary>
	public class GridTests
	{
		[Fact]
		public void StandardGridGivesTheGridFirstPileAndModelSize()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.StandardGrid(main);
				Assert.Equal(9, Ui.Get<int>(main, "nx0"));
				Assert.Equal(25, Ui.Get<int>(main, "ny0"));
				Assert.Equal(5, Ui.Get<int>(main, "nz0"));
				Assert.Equal(16.0, Ui.Get<double[]>(main, "gridx")[9], 9);
				Assert.Equal(50.0, Ui.Get<double[]>(main, "gridy")[25], 9);
				Assert.Equal(14.0, Ui.Get<double[]>(main, "gridz")[5], 9);
				Assert.Equal(2, Ui.Get<int[]>(main, "laymat")[5]);
				// The first pile stands at point (9,13), and its half-diameter lines widen the grid.
				Assert.Equal(1, Ui.Get<int[]>(main, "igridp")[8 * 25 + 13]);
				Assert.Equal(10 * 26 * 5, Ui.Get<int>(main, "node3d"));
				Assert.Equal(9 * 25 * 3, Ui.Get<int>(main, "ne3d"));
			});
		}

		[Fact]
		public void HighFrequencyGridPlacesItsFirstPileAtTheTenthPoints()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.Grid(main, "radioHighFreq");
				Assert.Equal(10, Ui.Get<int>(main, "nx0"));
				Assert.Equal(19, Ui.Get<int>(main, "ny0"));
				Assert.Equal(1, Ui.Get<int[]>(main, "igridp")[9 * 19 + 10]);
				Assert.Equal(11 * 20 * 5, Ui.Get<int>(main, "node3d"));
			});
		}

		[Fact]
		public void BadGridInputWarnsAndKeepsTheDialogOpen()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Ui.Get<int[]>(main, "laymat")[1] = 2;  // as a loaded file may leave it
				var seen = new List<string>();
				object firstUnit = null;
				Ui.When<frmXoyGrid>(g =>
				{
					Ui.Click(g, "cmdUpdate");
					firstUnit = g.tablez.Rows[0][3];

					Ui.Type(g, "txtPileD", "x");
					Ui.Message("OK", seen);
					Ui.Click(g, "radioStandard");
					Ui.Type(g, "txtPileD", "0.5");

					g.tablez.Rows.Add(2, DBNull.Value, 0.0, 2);
					Ui.Message("OK", seen);
					Ui.Click(g, "cmdUpdate");
					g.tablez.Rows[1][1] = 4.0;

					Ui.Type(g, "textZsoil", "");
					Ui.Message("OK", seen);
					Ui.Click(g, "buttonOK");
					Assert.Equal(DialogResult.None, g.DialogResult);
					Ui.Type(g, "textZsoil", "4");
					Ui.Click(g, "buttonOK");
				});
				Ui.Click(main, "menu3DGrid");
				Assert.Equal(2, firstUnit);
				Assert.Equal(new[] { "VERSAT-P3D WARNING: Input number Error", "VERSAT-P3D WARNING: ERROR IN Grid INFORMATION",
					"VERSAT-P3D WARNING: Input number Error" }, seen);
				Assert.Equal(4.0, Ui.Get<double[]>(main, "gridz")[2], 9);
				Assert.Equal(4.0, Ui.Get<double>(main, "zsoil"), 9);
			});
		}

		[Fact]
		public void NewPileTypeClearsThePilesAndChoosesThePileDialog()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.StandardGrid(main);
				Model.Piles(main, new[] { 213 }, new[] { 10.0 });
				Assert.Equal(1, Ui.Get<int>(main, "nopile"));

				Model.PileSetting(main, 2);
				Assert.Equal(2, Ui.Get<int>(main, "index_piletype"));
				Assert.Equal(0, Ui.Get<int>(main, "nopile"));
				Assert.Equal(0, Ui.Get<int[]>(main, "igridp")[213]);

				Form shown = null;
				Ui.When<frmPiles>(p => { shown = p; p.Close(); });
				Ui.Click(main, "menuPiles");
				Assert.IsType<frmPiles2>(shown);

				Model.PileSetting(main, 3);
				Ui.When<frmPiles>(p => { shown = p; p.Close(); });
				Ui.Click(main, "menuPiles");
				Assert.IsType<frmPiles>(shown);
			});
		}
	}
}
