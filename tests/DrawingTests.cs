using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using versat_p3d_2010;
using Xunit;

namespace versat_p3d.Tests
{
	/// <summary>The drawing, its labels, settings, image, print, and help.</summary>
	public class DrawingTests
	{
		static void Toolbar(versat_p3d_2010.versat_p3d main, int button)
		{
			var bar = (ToolBar)Ui.Get(main, "toolBar1");
			Ui.Call(main, "toolBar1_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[button]));
		}

		/// <summary>View Model, then the dark pixels of what the window's drawing routine draws.</summary>
		static int ViewModel(versat_p3d_2010.versat_p3d main)
		{
			int paints = 0;
			PaintEventHandler count = (s, e) => paints++;
			main.Paint += count;
			Toolbar(main, 3);
			Application.DoEvents();
			main.Paint -= count;
			Assert.True(paints > 0);
			using (var image = new Bitmap((int)Ui.Get<double>(main, "winwidth"), (int)Ui.Get<double>(main, "winheight")))
			{
				using (var g = Graphics.FromImage(image))
				{
					g.Clear(Color.White);
					Ui.Call(main, "draw_graphics", g);
				}
				return Ink(image);
			}
		}

		static int Ink(Bitmap image)
		{
			int ink = 0;
			for (int x = 0; x < image.Width; x++)
				for (int y = 0; y < image.Height; y++)
					if (image.GetPixel(x, y).GetBrightness() < 0.5) ink++;
			return ink;
		}

		static void SetScale(versat_p3d_2010.versat_p3d main, double xmin, double xmax, double ymin, double ymax)
		{
			Ui.When<frmScale>(d =>
			{
				Ui.Type(d, "txtwinx1", xmin.ToString()); Ui.Type(d, "txtwinx2", xmax.ToString());
				Ui.Type(d, "txtwiny1", ymin.ToString()); Ui.Type(d, "txtwiny2", ymax.ToString());
				Ui.Click(d, "buttonOK");
			});
			Ui.Click(main, "menuSetScale");
		}

		[Fact]
		public void ViewModelDrawsTheChosenPartsAtTheChosenExtent()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.StandardGrid(main);
				Model.Piles(main, new[] { 213 }, new[] { 10.0 });
				SetScale(main, -10, 70, -20, 40);
				int model = ViewModel(main);

				Ui.When<frmViewOptions>(d =>
				{
					((CheckBox)Ui.Get(d, "checkXoy")).Checked = true;
					Ui.Type(d, "textRotAngle", "");
					Ui.Message("OK");
					Ui.Click(d, "buttonOK");
					Assert.Equal(DialogResult.None, d.DialogResult);
					Ui.Type(d, "textRotAngle", "30");
					Ui.Click(d, "buttonOK");
				});
				Ui.Click(main, "menuViewOpt");
				Assert.Equal(1, Ui.Get<int>(main, "pltxoy"));
				Assert.Equal(Math.PI / 6, Ui.Get<double>(main, "theta"), 6);
				int withTop = ViewModel(main);
				Assert.True(withTop > model);

				SetScale(main, -100, 200, -100, 100);
				Assert.Equal(-100.0, Ui.Get<double>(main, "win_xmin"), 9);
				Assert.True(ViewModel(main) < withTop);
			});
		}

		/// <summary>Draw Text, then a click at (300, 150) with the given text typed.</summary>
		static void DrawText(versat_p3d_2010.versat_p3d main, string text)
		{
			Toolbar(main, 2);
			Ui.When<frmTextInp>(d => { Ui.Type(d, "textIn", text); Ui.Click(d, "buttonOK"); });
			Ui.Call(main, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 150, 0));
		}

		[Fact]
		public void DrawTextKeepsTheTypedLabelAtTheClick()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				DrawText(main, "Pile A, head");
				double x = 0, y = 0;
				versat_p3d_2010.versat_p3d.GetXY(new Point(300, 150), ref x, ref y);
				Assert.Equal(1, Ui.Get<int>(main, "txtno"));
				Assert.Equal("Pile A, head", Ui.Get<string[]>(main, "txt")[1]);
				Assert.Equal(x, Ui.Get<double[,]>(main, "txtxy")[1, 1], 9);
				Assert.Equal(y, Ui.Get<double[,]>(main, "txtxy")[1, 2], 9);
				string path = Model.TempFile(".log");
				Ui.FileOk(main, "saveFileSetting", path);
				Assert.EndsWith(",12,Pile A, head", File.ReadAllLines(path)[3]);
				File.Delete(path);
			});
		}

		[Fact]
		public void SettingsAreSavedAndLoadedBack()
		{
			Ui.Run(() =>
			{
				// The .log file keeps '.' decimals where the regional settings write ','.
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				var first = Ui.Main();
				Ui.When<frmScale>(d => { Ui.Type(d, "txtwinx1", "-100"); Ui.Type(d, "txtwiny2", "80"); Ui.Click(d, "buttonOK"); });
				Ui.Click(first, "menuSetScale");
				Ui.Set(first, "fontsize_txt", 14);
				DrawText(first, "label");
				string path = Model.TempFile(".log");
				Ui.FileOk(first, "saveFileSetting", path);

				var second = Ui.Main();
				Assert.Equal(-250.0, Ui.Get<double>(second, "win_xmin"), 9);
				Ui.FileOk(second, "openFileSetting", path);
				Assert.Equal(-100.0, Ui.Get<double>(second, "win_xmin"), 9);
				Assert.Equal(80.0, Ui.Get<double>(second, "win_ymax"), 9);
				Assert.Equal(14, Ui.Get<int>(second, "fontsize_txt"));
				Assert.Equal(9, Ui.Get<int>(second, "fontsize_number"));
				Assert.Equal(1, Ui.Get<int>(second, "txtno"));
				Assert.Equal("label", Ui.Get<string[]>(second, "txt")[1]);
				Assert.Equal(14.0, Ui.Get<double[,]>(second, "txtxy")[1, 3], 9);
				Assert.Equal(Ui.Get<double[,]>(first, "txtxy")[1, 1], Ui.Get<double[,]>(second, "txtxy")[1, 1], 9);
				File.Delete(path);
			});
		}

		[Fact]
		public void SaveAnImageWritesTheDrawingInTheChosenType()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				Model.StandardGrid(main);
				Ui.When(Ui.CommonDialog, f => Ui.Press(f, "Cancel"));
				Ui.Click(main, "menuSaveDrawing");
				var dialog = (SaveFileDialog)Ui.Get(main, "saveFileDraw");
				Assert.Contains("*.Bmp", dialog.Filter);
				foreach (var type in new[] { ImageFormat.Bmp, ImageFormat.Jpeg })
				{
					Ui.Message("Yes");
					Ui.FileOk(main, "saveFileDraw", Model.TempFile("." + (type == ImageFormat.Bmp ? "Bmp" : "Jpeg")));
					using (var image = new Bitmap(dialog.FileName))
					{
						Assert.Equal(type, image.RawFormat);
						Assert.Equal(main.Width, image.Width);
						Assert.True(Ink(image) > 1000);
					}
					File.Delete(dialog.FileName);
				}
			});
		}

		[Fact]
		public void PrintDrawingLeavesAPageOnThePrinter()
		{
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
			Ui.Run(() =>
			{
				var cancelled = Ui.Main();
				int pages = 0;
				((System.Drawing.Printing.PrintDocument)Ui.Get(cancelled, "printGraph")).PrintPage += (s, e) => pages++;
				Ui.When(Ui.CommonDialog, f => Ui.Press(f, "Cancel"));
				Ui.Click(cancelled, "menuPrintDrawing");
				Assert.Equal(0, pages);

				var main = Ui.Main();
				Model.StandardGrid(main);
				Ui.When(Ui.CommonDialog, f => Ui.Press(f, "OK"));
				Ui.Click(main, "menuPrintDrawing");
			});
			for (int i = 0; i < 60 && (!Directory.Exists(folder) || Directory.GetFiles(folder).Length == before); i++) Thread.Sleep(500);
			Assert.True(Directory.GetFiles(folder).Length > before);
		}

		[Fact]
		public void HelpOpensAWindowThatItsButtonCloses()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				frmAbout help = null;
				Ui.When<frmAbout>(d => { help = d; Assert.Contains("SAVE DATA", ((Label)Ui.Get(d, "lblHelp")).Text); Ui.Click(d, "buttonClose"); });
				Ui.Click(main, "menuHelp");
				Assert.NotNull(help);
				Assert.False(help.Visible);
			});
		}
	}
}
