using System;
using System.IO;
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
    }
}
