using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinUI.Tests
{
    /// <summary>
    /// Runs windows as the program does, on an STA thread of their own.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the body, answering each message box that opens meanwhile; returns their texts.
        /// </summary>
        public static List<string> Run(Action body, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        {
                            texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                            box.DialogResult = answer;
                        }
                    };
                    timer.Start();
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("The window failed", error);
            }
            return texts;
        }

        /// <summary>
        /// Runs the main window; once it has shown (and found the video's subtitles, if any), the
        /// test's steps run on it and it closes.
        /// </summary>
        public static List<string> RunMain(string file, Action<FrmMain> steps)
        {
            return Run(() =>
            {
                FrmMain form = new FrmMain(file);
                form.Shown += delegate
                {
                    steps(form);
                    form.Close();
                };
                Application.Run(form);
            });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>
        /// Clicks a control as the mouse does; the program's buttons, being labels, can't be
        /// clicked through PerformClick.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>
    /// The service's stand-in on the address of the program's settings, with its sample data.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public static readonly string Data = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") + "/";
        public readonly string CommentsFile = System.IO.Path.GetTempFileName();
        private readonly Service.StandIn m_StandIn;

        public ServiceFixture()
        {
            m_StandIn = new Service.StandIn(new Uri(Properties.Settings.Default.WS_Service).Port, Data + "data.xml", Data + "update", CommentsFile);
            m_StandIn.Start();
        }

        public void Dispose()
        {
            m_StandIn.Stop();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
