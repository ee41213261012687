/*
 * Tests the program's start and main window by queuing Ui answers before each step that shows a
 * window or message box, then checking menus, closing prompts and the status line.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using versat_p3d_2010;
using Xunit;

namespace versat_p3d.Tests
{
	/// <summary>The start through the splash, leaving, and the status line.</summary>
	public class StartTests
	{
		static void RunMain()
		{
			// Program.Main is not public, so it is found and invoked by reflection.
			typeof(frmSplash).Assembly.GetType("versat_p3d_2010.Program")
				.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}

		[Fact]
		public void GoingOnOpensTheMainWindowAndQuittingEndsTheProgram()
		{
			Ui.Run(() =>
			{
				var menus = new List<string>();
				Ui.When<frmSplash>(s => Ui.Click(s, "buttonGo"));
				Ui.When<versat_p3d_2010.versat_p3d>(m =>
				{
					foreach (MenuItem item in m.Menu.MenuItems) menus.Add(item.Text);
					Ui.Message("Yes");
					Ui.Click(m, "menuExit");
				});
				// The handlers above must be queued first, because they act only when their
				// windows appear during Main.
				RunMain();
				Assert.Equal(new[] { "FILE", "SETTING", "DEFINE", "VIEW OPTIONS", "HELP" }, menus);

				bool opened = false;
				// Quit should end Main with no main window; if one appears, the flag records it
				// and Dispose closes it.
				Ui.When<frmSplash>(s => Ui.Click(s, "buttonQuit"));
				Ui.When<versat_p3d_2010.versat_p3d>(m => { opened = true; m.Dispose(); });
				RunMain();
				Assert.False(opened);
			});
		}
	
		[Fact]
		public void LeavingAsksFirstAndTheStatusLineShowsSizeAndPosition()
		{
			Ui.Run(() =>
			{
				var main = Ui.Main();
				var seen = new List<string>();
				Ui.Message("No", seen);
				Ui.Click(main, "menuExit");
				// This second No answers the prompt that Close raises, so two texts are kept and
				// the window stays shown.
				Ui.Message("No", seen);
				main.Close();
				Assert.Equal("SAVE FILES BEFORE THIS ACTION! : CLOSING VERSAT-P3D PROCESSOR?", seen[0]);
				Assert.Equal(2, seen.Count);
				Assert.True(main.Visible);

				Model.StandardGrid(main);
				Ui.Set(main, "aksize", 200000000);
				// A move at 0,0 refreshes lblxy, which the standard grid reads as Y=-250, Z=200.
				Ui.Call(main, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
				string status = ((Label)Ui.Get(main, "lblxy")).Text;
				Assert.Contains("model size=200000000", status);
				Assert.Contains("Y=-250; Z=200", status);

				Ui.Message("Yes", seen);
				Ui.Click(main, "menuNew");
				Assert.Equal("SAVE FILES BEFORE THIS ACTION! : ERROR: Model size exceeding capacity!! Closing?", seen[2]);
				Assert.False(main.Visible);
			});
		}
	}
}
