using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Forms and the per-process settings they read are shared, so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PROPHET2024.Tests
{
    /// <summary>
    /// Gives each test run its own per-user data folder, so the databases are created fresh from
    /// the scripts. Test classes that touch data or forms call TestData.Use() in their constructor.
    /// </summary>
    public static class TestData
    {
        public static readonly string ConfigDir = Path.Combine(Path.GetTempPath(), "prophet-tests-" + Guid.NewGuid().ToString("N"));

        static TestData()
        {
            Directory.CreateDirectory(ConfigDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigDir);
            // The program loads its pictures from beside the running exe, here the test host.
            string images = Path.Combine(System.Windows.Forms.Application.StartupPath, "Images", "General");
            Directory.CreateDirectory(images);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "General")))
                File.Copy(file, Path.Combine(images, Path.GetFileName(file)), true);
        }

        public static void Use() { }

        // Runs act while a timer answers the modal dialogs and message boxes it opens: the first
        // ones with answers in turn, every later one with Yes; returns the captions answered Yes.
        public static List<string> Answer(Action act, params Action<Form>[] answers)
        {
            var boxes = new List<string>();
            var queue = new Queue<Action<Form>>(answers);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
                        if (queue.Count > 0)
                            queue.Dequeue()(f);
                        else
                        {
                            boxes.Add(f.Text);
                            f.DialogResult = DialogResult.Yes;
                        }
                };
                timer.Start();
                act();
            }
            Assert.Empty(queue);
            return boxes;
        }
    }
}
