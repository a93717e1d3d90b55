using System;
using System.Collections.Generic;
using System.Reflection;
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
                    Messages.Add(Ui.Get<string>(f, "msgbox_text"));
                    f.DialogResult = Answer;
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
