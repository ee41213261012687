using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using versat_p3d_2010;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace versat_p3d.Tests
{
	/// <summary>
	/// Drives the program's windows as a user does: menus and buttons are clicked, and each modal
	/// dialog is answered from a Windows Forms timer once it is shown.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		static readonly HashSet<Form> answered = new HashSet<Form>();
		static Exception failure;

		/// <summary>Runs the body on a UI thread of its own; a dialog left open fails it after a minute.</summary>
		public static void Run(Action body)
		{
			failure = null;
			var thread = new Thread(() =>
			{
				try { body(); }
				catch (Exception e) { failure = failure ?? e; }
				finally
				{
					foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(60000), "a dialog was left open");
			if (failure != null) throw new Exception("UI step failed", failure);
		}

		/// <summary>The main window, shown, so that its Load sets the start values.</summary>
		public static versat_p3d_2010.versat_p3d Main()
		{
			var main = new versat_p3d_2010.versat_p3d();
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>Once a window that fits is shown, act runs on it, once.</summary>
		public static void When(Func<Form, bool> fits, Action<Form> act)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in OpenForms())
				{
					if (!f.Visible || answered.Contains(f) || !fits(f)) continue;
					answered.Add(f);
					timer.Stop();
					try { act(f); }
					catch (Exception x) { failure = failure ?? x; f.Close(); }
					return;
				}
			};
			timer.Start();
		}

		public static void When<T>(Action<T> act) where T : Form
		{
			When(f => f is T, f => act((T)f));
		}

		/// <summary>Answers the next message box with the button whose text is given, and keeps its text.</summary>
		public static void Message(string button, List<string> seen = null)
		{
			When(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				if (seen != null) seen.Add(f.Text + ": " + Get(f, "msgbox_text"));
				Press(f, button);
			});
		}

		/// <summary>Clicks the button of a window that has the given text.</summary>
		public static void Press(Form f, string button)
		{
			foreach (Control c in f.Controls)
				if (c is Button && c.Text.Replace("&", "") == button) { ((Button)c).PerformClick(); return; }
			throw new Exception("no button " + button);
		}

		/// <summary>Mono's file and print dialogs.</summary>
		public static bool CommonDialog(Form f)
		{
			return f.GetType().Name == "DialogForm";
		}

		static IEnumerable<Form> OpenForms()
		{
			var list = new List<Form>();
			foreach (Form f in Application.OpenForms) list.Add(f);
			return list;
		}

		static FieldInfo Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
				if (t.GetField(name, All) != null) return t.GetField(name, All);
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Get(object o, string name)
		{
			return Field(o, name).GetValue(o);
		}

		public static T Get<T>(object o, string name)
		{
			return (T)Get(o, name);
		}

		public static void Set(object o, string name, object value)
		{
			Field(o, name).SetValue(o, value);
		}

		/// <summary>A file dialog of the window answered with the path: its FileOk handler runs on it.</summary>
		public static void FileOk(object o, string dialog, string path)
		{
			((FileDialog)Get(o, dialog)).FileName = path;
			Call(o, dialog + "_FileOk", null, new System.ComponentModel.CancelEventArgs());
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		/// <summary>Clicks a menu item, button or radio button held in the named field.</summary>
		public static void Click(object o, string name)
		{
			object c = Get(o, name);
			if (c is MenuItem) ((MenuItem)c).PerformClick();
			else if (c is Button) ((Button)c).PerformClick();
			else ((RadioButton)c).PerformClick();
		}

		public static void Type(object o, string name, string text)
		{
			((Control)Get(o, name)).Text = text;
		}
	}
}
