using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace calnotra.Tests
{
    /// <summary>
    /// Drives the program's forms as a person would: logs in through MainForm, calls a form's own event
    /// handlers, reads its controls, and answers the message boxes a handler shows.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static void Login(string user = "admin", string password = "admin")
        {
            using (MainForm form = new MainForm())
                Assert.True(form.登录(user, password));
        }

        /// <summary>Calls a method of the form (usually a private event handler such as simpleButton1_Click).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Calls an event handler with (sender, EventArgs.Empty).</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>A field of the form (controls are private fields).</summary>
        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        /// <summary>
        /// Runs action; each message box it shows is answered with the first of the given button texts that
        /// it has ("OK" when none is given). Returns the messages shown, in order.
        /// </summary>
        public static List<string> Answer(Action action, params string[] buttons)
        {
            List<string> shown = new List<string>();
            string[] wanted = buttons.Length > 0 ? buttons : new[] { "OK" };
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.GetType().Name.Contains("MessageBox") || !f.Visible) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    shown.Add(text == null ? f.Text : (string)text.GetValue(f));
                    Button b = wanted.Select(w => f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == w)).FirstOrDefault(x => x != null)
                        ?? f.Controls.OfType<Button>().First();
                    b.PerformClick();
                }
            };
            Application.DoEvents();
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // a TimerCloseMsg killer started with a "提示" box closes the next box of that title 2 s later:
            // let it fire here rather than on a box of a later call
            while (KillerPending())
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return shown;
        }

        /// <summary>Whether a message-box killer timer (TimerCloseMsg, TotalScoreForm) is still running on this thread (Mono keeps them in the thread's queue).</summary>
        static bool KillerPending()
        {
            object driver = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", All).GetValue(null);
            FieldInfo queues = driver.GetType().GetField("MessageQueues", All);
            if (queues == null) return false;
            foreach (System.Collections.DictionaryEntry q in (System.Collections.Hashtable)queues.GetValue(driver))
            {
                if (q.Key != System.Threading.Thread.CurrentThread) continue;
                foreach (Timer t in ((System.Collections.ArrayList)q.Value.GetType().GetField("timer_list", All).GetValue(q.Value)).OfType<Timer>())
                {
                    EventHandler tick = (EventHandler)typeof(Timer).GetField("Tick", All).GetValue(t);
                    if (t.Enabled && tick != null && tick.GetInvocationList().Any(d => d.Method.Name == "Timer_Tick" && (d.Method.DeclaringType.Name == "TimerCloseMsg" || d.Method.DeclaringType.Name == "TotalScoreForm")))
                        return true;
                }
            }
            return false;
        }
    }
}
