using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace AlbeLia.Tests
{
    /// <summary>
    /// Runs Main on the test's thread, clicks one of its buttons as a user would and answers each
    /// dialog that comes on top, in turn. Under Mono, message boxes and file dialogs are forms too.
    /// </summary>
    static class Flow
    {
        /// <summary>
        /// Returns the title of every dialog that came on top, in order. A dialog beyond the given
        /// answers is closed.
        /// </summary>
        public static List<String> Run(String button, params Action<Form>[] answers)
        {
            // The program's users run it in Dutch; the backup's name follows that culture.
            return Run(new CultureInfo("nl-NL"), button, answers);
        }

        public static List<String> Run(CultureInfo culture, String button, params Action<Form>[] answers)
        {
            Thread.CurrentThread.CurrentCulture = culture;
            // Mono's file dialog opens in the folder where it was last closed, kept in
            // ~/.mono/mwf_config, which an earlier test may have deleted. A new machine opens it in
            // the current folder; so does every flow here.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue")
                .Invoke(null, new object[] { "FileDialog", "LastFolder", Environment.CurrentDirectory });
            List<String> titles = new List<String>();
            Main main = new Main();
            Form top = null;
            String topTitle = null;
            int next = 0;
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms[Application.OpenForms.Count - 1];
                if (++ticks > 300)
                {
                    // A flow that hangs for half a minute is closed, so the test fails instead.
                    f.Close();
                }
                if (f == main)
                {
                    top = null;
                    return;
                }
                // A file dialog keeps its form for the next pick, so its title tells them apart.
                if (f == top && f.Text == topTitle || !f.Visible)
                {
                    return;
                }
                top = f;
                topTitle = f.Text;
                titles.Add(f.Text);
                // A click that opens a modal box must not run inside the timer's own tick.
                Action<Form> answer = next < answers.Length ? answers[next++] : (Action<Form>)(d => d.Close());
                f.BeginInvoke(answer, f);
            };
            main.Shown += (s, e) => main.BeginInvoke((Action)(() =>
            {
                Find<Button>(main, b => b.Text == button).PerformClick();
                main.Close();
            }));
            timer.Start();
            Application.Run(main);
            timer.Dispose();
            return titles;
        }

        public static Action<Form> Click(String text)
        {
            return f => Find<Button>(f, b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Types a path into a file dialog's name box and clicks its Open or Save button.
        /// </summary>
        public static Action<Form> Pick(String path, String confirm)
        {
            return f =>
            {
                Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Click(confirm)(f);
            };
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T hit = c is T && match((T)c) ? (T)c : Find(c, match);
                if (hit != null)
                {
                    return hit;
                }
            }
            return null;
        }
    }
}
