using System;
using System.IO;
using Xunit;

// Forms and the per-process settings they read are shared, so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PROPHET2024.Tests
{
    /// <summary>
    /// Gives each test run its own per-user data folder, so the databases are created fresh from
    /// the scripts. Test classes that touch data call TestData.Use() in their constructor.
    /// </summary>
    public static class TestData
    {
        public static readonly string ConfigDir = Path.Combine(Path.GetTempPath(), "prophet-tests-" + Guid.NewGuid().ToString("N"));

        static TestData()
        {
            Directory.CreateDirectory(ConfigDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigDir);
        }

        public static void Use() { }
    }
}
