using System.Windows.Forms;
using versat_p3d_2010;
using Xunit;

namespace versat_p3d.Tests
{
	/// <summary>Jobs 2 and 3: the 3D grid with its first pile, and the pile layout method.</summary>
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
