using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArduinoFontEditor.Tests
{
    /// <summary>
    /// Drives the forms as a user would: shows them, raises their controls' events, and answers
    /// the modal dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static Exception modalError;

        public static T Shown<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        /// <summary>
        /// Calls a method by name, such as a control's OnClick, which raises the event that the
        /// designer wired.
        /// </summary>
        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
        }

        /// <summary>
        /// Mouse arguments at the centre of cell i as last drawn.
        /// </summary>
        public static MouseEventArgs AtCell(Form f, MouseButtons b, int i)
        {
            RectangleF r = Get<GraphicsPath[]>(f, "symbPixPaths")[i].GetBounds();
            return new MouseEventArgs(b, 0, (int)(r.X + r.Width / 2), (int)(r.Y + r.Height / 2), 0);
        }

        public static int[] OnBits(bool[] bits)
        {
            return Enumerable.Range(0, bits.Length).Where(i => bits[i]).ToArray();
        }

        /// <summary>
        /// Runs act on the next modal T once its loop is running; the dialog is closed if act
        /// fails, and Rethrow reports the failure after ShowDialog returns.
        /// </summary>
        public static void OnModal<T>(Action<T> act) where T : Form
        {
            modalError = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal);
                if (f == null) return;
                t.Stop();
                try { act(f); }
                catch (Exception x) { modalError = x; f.Close(); }
            };
            t.Start();
        }

        public static void Rethrow()
        {
            if (modalError != null) throw new Exception("in the modal dialog", modalError);
        }
    }
}
