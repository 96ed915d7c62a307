using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Support.Tests
{
	// The ripper's main window, started through Main (no project on the command line), on its own UI thread;
	// the dialog tests open their dialogs through its menus and press the dialogs' buttons.
	public sealed class MainWindow : IDisposable
	{
		internal MainForm Form;
		private readonly Thread thread;

		public MainWindow()
		{
			ManualResetEvent ready = new ManualResetEvent(false);
			thread = new Thread(() =>
			{
				Application.Idle += (sender, e) =>
				{
					// shown, and the splash it closes then is gone with its thread
					if (SplashForm.Instance == null && (SplashForm.WorkerThread == null || !SplashForm.WorkerThread.IsAlive))
						Form = Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.Visible && form.IsHandleCreated);
					if (Form != null)
						ready.Set();
				};
				MainForm.Main(new string[0]);
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(ready.WaitOne(60000), "the main window did not show");
		}

		internal ProjectMenu Menu
		{
			get { return (ProjectMenu)Form.Menu; }
		}

		// Runs open on the window's thread; the modal dialog it shows (the newest one, a message box too when T is Form)
		// is handed to fill, which presses its buttons. A nested dialog is opened the same way from inside fill. A
		// dialog that the message loop shows after open has returned (such as the error report) is waited for.
		public T Dialog<T>(Action open, Action<T> fill) where T : Form
		{
			T dialog = null;
			ManualResetEvent filled = new ManualResetEvent(false);
			EventHandler idle = null;
			idle = (sender, e) =>
			{
				dialog = Application.OpenForms.OfType<T>().LastOrDefault(form => form.Visible && form != Form);
				if (dialog == null)
					return;
				Application.Idle -= idle;
				fill(dialog);
				filled.Set();
			};
			Form.Invoke(new Action(() =>
			{
				Application.Idle += idle;
				open();
			}));
			if (Form.InvokeRequired)
				Assert.True(filled.WaitOne(60000), "no " + typeof(T).Name + " was shown");
			Assert.NotNull(dialog);
			return dialog;
		}

		// A control or value the dialog keeps in a private field.
		public static T Field<T>(object owner, string name)
		{
			Type type = owner.GetType();
			while (type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
				type = type.BaseType;
			return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}

		// A click on a toolbar button, as the toolbar raises it.
		public static void Press(ToolBar toolbar, ToolBarButton button)
		{
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toolbar, new object[] { new ToolBarButtonClickEventArgs(button) });
		}

		// Until done, for 30 seconds at most.
		public static bool WaitFor(Func<bool> done)
		{
			for (int wait = 0; wait < 300 && !done(); wait++)
				Thread.Sleep(100);
			return done();
		}

		public void Dispose()
		{
			Form.Invoke(new Action(Form.Close));
			thread.Join(30000);
		}
	}
}
