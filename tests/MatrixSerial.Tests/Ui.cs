using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MatrixSerial.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, pumps the message loop while a job runs,
    /// and answers the dialogs the program opens (message boxes, EthernetIP).
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static FieldInfo Field(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, All) != null)
                    return t.GetField(name, All);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Field(o, name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Field(o, name).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetMethod(name, All) != null)
                    return t.GetMethod(name, All).Invoke(o, args);
        }

        /// <summary>Clicks a control: calls the handler the designer wired to it.</summary>
        public static void Click(object form, string handler, string sender)
        {
            Call(form, handler, Get<object>(form, sender), EventArgs.Empty);
        }

        /// <summary>Shows the form with the mouse pointer parked in the screen's far corner, away
        /// from any control that reacts to the mouse entering it.</summary>
        public static void Show(Form form)
        {
            Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
            form.Show();
        }

        static Control marshal;

        /// <summary>
        /// Runs a test on the one thread that runs every form of the test run, as the program
        /// runs all of its windows on one thread.
        /// </summary>
        public static void Run(Action test)
        {
            if (marshal == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            Exception error = null;
            marshal.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    test();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static bool WaitFor(Func<bool> done, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }
    }

    /// <summary>
    /// Closes every message box the program shows (answering Answer) and records its text; fills
    /// in EthernetIP with Ip and presses OK. Runs on a form timer, so it works inside modal loops.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public string Ip = "127.0.0.1";
        public FileDialog FileDialog;
        public string File;
        public Action<Form> OnForm;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        readonly HashSet<Form> answered = new HashSet<Form>();

        public Dialogs()
        {
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (!f.Visible)
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    if (answered.Add(f))
                    {
                        Messages.Add(Ui.Get<string>(f, "msgbox_text"));
                        Form box = f;
                        DialogResult answer = Answer;
                        box.BeginInvoke((MethodInvoker)(() => box.DialogResult = answer));
                    }
                }
                else if (FileDialog != null && f == Ui.Get<Form>(FileDialog, "form"))
                {
                    Ui.Get<ComboBox>(FileDialog, "fileNameComboBox").Text = File;
                    Ui.Call(FileDialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                }
                else if (f.GetType().Name == "EthernetIP")
                {
                    Ui.Get<TextBox>(f, "IP_Text").Text = Ip;
                    Ui.Click(f, "BN_OK_Click", "BN_OK");
                }
                else if (OnForm != null)
                {
                    OnForm(f);
                }
            }
        }

        public bool Saw(string text)
        {
            return Messages.Exists(m => m.Contains(text));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }
    }
}
