using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using versat_p3d_2010;
using Xunit;

namespace versat_p3d.Tests
{
	/// <summary>The licence check on saving, loading a saved file, and its listings.</summary>
	public class SaveLoadTests
	{
		[Fact]
		public void SaveDataIsRefusedWithAnyCodeAndOpensNoSaveDialog()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				foreach (string code in new[] { "12345", "" })
				{
					var seen = new List<string>();
					bool saveDialog = false;
					frmSave_p3d shown = null;
					Ui.When<frmSave_p3d>(d =>
					{
						shown = d;
						Ui.Message("OK", seen);
						Ui.Type(d, "textCode", code);
						Ui.Click(d, "buttonOK");
					});
					Ui.When(Ui.CommonDialog, f => { saveDialog = true; f.Close(); });
					Ui.Click(main, "menuSaveData");
					Assert.False(Ui.Get<bool>(main, "authorization"));
					Assert.False(saveDialog);
					Assert.Contains("not authorized", seen[0]);
					// Disposed once closed, so Mono does not finalize it and its message box at shutdown.
					Assert.True(shown.IsDisposed);
				}
			});
		}

		/// <summary>A saved model with two piles and an edited pile material, loaded into a new window.</summary>
		static void SaveAndLoad(System.Action<versat_p3d_2010.versat_p3d, versat_p3d_2010.versat_p3d> check, System.Action<frmPiles> piles = null, string culture = null)
		{
			Ui.Run(() =>
			{
				if (culture != null) System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
				string path = Model.TempFile(".p3d");
				var saved = Ui.Main();
				Model.StandardGrid(saved);
				Model.Piles(saved, new[] { 188, 213 }, new[] { 5.5, 10.0 });
				Ui.Get<double[,]>(saved, "emat")[1, 1] = 250000;
				Model.Save(saved, path);
				var loaded = Ui.Main();
				Model.Load(loaded, path, piles);
				check(saved, loaded);
				File.Delete(path);
			});
		}

		[Fact]
		public void LoadDataBringsTheSavedModelBack()
		{
			var rows = new List<string>();
			SaveAndLoad((saved, loaded) =>
			{
				foreach (string name in new[] { "nx0", "ny0", "nz0", "nopile", "nmat", "index_piletype", "node3d", "ne3d" })
					Assert.Equal(Ui.Get<int>(saved, name), Ui.Get<int>(loaded, name));
				// The loaded node types give the equations, band width and model size.
				Assert.True(Ui.Get<int>(loaded, "nnet") > 0);
				Assert.Equal(Ui.Get<int>(loaded, "lband") * Ui.Get<int>(loaded, "nnet"), Ui.Get<int>(loaded, "aksize"));
				for (int i = 1; i <= 5; i++)
					Assert.Equal(Ui.Get<double[]>(saved, "gridz")[i], Ui.Get<double[]>(loaded, "gridz")[i], 9);
				Assert.Equal(25.0, Ui.Get<double[]>(loaded, "gridy")[13], 9);
				for (int n = 1; n <= 2; n++)
					for (int c = 0; c <= 3; c++)
						Assert.Equal(Ui.Get<double[,]>(saved, "p_mxyz")[n, c], Ui.Get<double[,]>(loaded, "p_mxyz")[n, c], 9);
				Assert.Equal(250000.0, Ui.Get<double[,]>(loaded, "emat")[1, 1], 9);
				Assert.Equal(0.48, Ui.Get<double[,]>(loaded, "emat")[2, 7], 9);
				Assert.Equal(3, Ui.Get<int[]>(loaded, "mgroup")[2]);
			}, p =>
			{
				foreach (System.Data.DataRow row in p.table.Rows)
					if ((string)row[3] == "Y") rows.Add(row[0] + ":" + row[4] + ":" + row[5]);
			}, "de-DE");  // the file keeps '.' decimals where the regional settings write ','
			Assert.Equal(new[] { "188:6:1", "213:10:1" }, rows);
		}

		[Fact]
		public void LoadDataWarnsOfAMalformedFileAndClosesIt()
		{
			Ui.Run(() =>
			{
				string path = Model.TempFile(".p3d");
				File.WriteAllText(path, "title\n1,x\n");
				var main = Ui.Main();
				var seen = new List<string>();
				Ui.Message("OK", seen);
				Ui.FileOk(main, "openFileP3d", path);
				Assert.Contains("Invalid value input", seen[0]);
				using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
				File.Delete(path);
			});
		}

		[Fact]
		public void View3DDataListsTheNodesAndElementsOfTheLoadedFile()
		{
			SaveAndLoad((saved, loaded) =>
			{
				int nodes = 0, elements = 0;
				string pileNode = null;
				Ui.When<frm3Ddata>(d =>
				{
					nodes = d.table.Rows.Count;
					elements = d.table3.Rows.Count;
					pileNode = (string)d.table.Rows[Ui.Get<int>(loaded, "node0") - 1][1];
					Ui.Click(d, "cmdOK");
				});
				var bar = (ToolBar)Ui.Get(loaded, "toolBar1");
				Ui.Call(loaded, "toolBar1_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[0]));
				Assert.Equal(Ui.Get<int>(loaded, "node3d"), nodes);
				Assert.Equal(Ui.Get<int>(loaded, "ne3d"), elements);
				Assert.Equal("PileNode", pileNode);
			});
		}
	}
}
