using versat_p3d_2010;
using Xunit;

namespace versat_p3d.Tests
{
	/// <summary>Piles on grid points (types 1 and 3) and on plan cells (type 2).</summary>
	public class PileTests
	{
		[Fact]
		public void PilesMarkedYGetSnappedLengthsAndALargerModel()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.StandardGrid(main);
				int nodesBefore = Ui.Get<int>(main, "node3d");
				Model.Piles(main, new[] { 188, 213 }, new[] { 5.5, 10.0 });
				var p = Ui.Get<double[,]>(main, "p_mxyz");
				Assert.Equal(2, Ui.Get<int>(main, "nopile"));
				// Piles are counted along x, then y: point (8,13) before point (9,13).
				Assert.Equal(15.25, p[1, 1], 9);
				Assert.Equal(25.0, p[1, 2], 9);
				Assert.Equal(16.0, p[2, 1], 9);
				// Lengths snap to a z level from the top (14): 5.5 to 6, 10 to 10.
				Assert.Equal(6.0, p[1, 3], 9);
				Assert.Equal(10.0, p[2, 3], 9);
				Assert.Equal(1.0, p[1, 0], 9);
				Assert.Equal(11 * 26 * 5, Ui.Get<int>(main, "node3d"));
				Assert.True(Ui.Get<int>(main, "node3d") > nodesBefore);
				// Two pile elements in the gap between soil surface and cap.
				Assert.Equal(10 * 25 * 3 + 2, Ui.Get<int>(main, "ne3d"));
			});
		}

		[Fact]
		public void LayoutType2PutsPilesAtCellCentres()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.StandardGrid(main);
				Model.PileSetting(main, 2);
				int rows = 0;
				Model.Piles(main, new[] { 7 * 24 + 12 }, new[] { 9.0 }, d => rows = d.table.Rows.Count);
				Assert.Equal(8 * 24, rows);
				var p = Ui.Get<double[,]>(main, "p_mxyz");
				var gridx = Ui.Get<double[]>(main, "gridx");
				var gridy = Ui.Get<double[]>(main, "gridy");
				Assert.Equal(1, Ui.Get<int>(main, "nopile"));
				Assert.Equal(1, Ui.Get<int[]>(main, "ielemp")[7 * 24 + 12]);
				Assert.Equal(0.5 * (gridx[8] + gridx[9]), p[1, 1], 9);
				Assert.Equal(0.5 * (gridy[12] + gridy[13]), p[1, 2], 9);
				Assert.Equal(10.0, p[1, 3], 9);
			});
		}
	}
}
