using System;
using System.ComponentModel;
using System.IO;
using Pity.Properties;
using UpdateServer;
using Utility;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The automatic update through FormMain's own code (IsUpdateRequired, the background worker's
    /// DoWork) against the stand-in update server, started on a free port for each test.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        private readonly string m_folder;
        private readonly string m_url;
        private readonly string m_downloaded;
        private readonly FolderServer m_server;
        private readonly FormMain m_form;
        private readonly BackgroundWorker m_worker;
        private object m_result;
        private readonly object m_updatesUrl;

        public UpdateTests()
        {
            m_folder = Path.Combine(Path.GetTempPath(), "PityUpdateTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            File.WriteAllBytes(Path.Combine(m_folder, "PityUpdate.exe"), new byte[] { 0x4D, 0x5A, 1, 2, 3 });

            // Prepared first: the program's preparation points the setting at its own server.
            TestProgram.Setup();
            m_url = string.Format("http://127.0.0.1:{0}/", TestProgram.FreePort());
            m_updatesUrl = Settings.Default["Updates_URL"];
            Settings.Default["Updates_URL"] = m_url;
            m_server = new FolderServer(m_folder, m_url);

            // The installer's folder for downloaded updates.
            Directory.CreateDirectory(Document.GetPathToSoftware() + "updates");
            m_downloaded = Path.Combine(Document.GetPathToSoftware() + "updates", "PityUpdate.exe");
            File.Delete(m_downloaded);

            // The form's own result handler (a message box when the result is not null) is swapped
            // for one the tests read; the check at start (AutomaticUpdates) finds no server yet.
            m_result = "(none)";
            m_form = TestProgram.NewFormMain();
            m_worker = TestProgram.Get<BackgroundWorker>(m_form, "m_backgroundWorker");
            m_worker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), m_form, "m_backgroundWorker_RunWorkerCompleted");
            m_worker.RunWorkerCompleted += (sender, e) => m_result = e.Result;
            WaitForWorker();
        }

        public void Dispose()
        {
            m_server.Stop();
            m_form.Dispose();
            Directory.Delete(m_folder, true);
            Settings.Default["Updates_URL"] = m_updatesUrl;
        }

        private void WaitForWorker()
        {
            TestProgram.WaitUntil(() => !m_worker.IsBusy, 30);
            Assert.False(m_worker.IsBusy);
        }

        private object Check(string argument)
        {
            m_result = "(none)";
            m_worker.RunWorkerAsync(argument);
            WaitForWorker();
            return m_result;
        }

        private void ServeVersion(string version)
        {
            File.WriteAllText(Path.Combine(m_folder, "PityUpdate.txt"), version);
            m_server.Start();
        }

        private bool IsUpdateRequired(string remote, string local)
        {
            return (bool)TestProgram.Invoke(m_form, "IsUpdateRequired", remote, local);
        }

        [Fact]
        public void VersionComparisonLooksAtTheFirstThreeNumbers()
        {
            Assert.True(IsUpdateRequired("1.0.1", "1.0.0.0"));
            Assert.False(IsUpdateRequired("1.0.0.7", "1.0.0.0"));
            Assert.False(IsUpdateRequired("1.0.0", "1.0.1.0"));
        }

        [Fact]
        public void NewerVersionIsDownloadedIntoUpdates()
        {
            Version local = new Version(RegistryInfo.GetVersion());
            ServeVersion(string.Format("{0}.{1}.{2}", local.Major, local.Minor, local.Build + 1));

            // Twice, as the silent check at start and then the menu's check do.
            Assert.StartsWith("Aktualizacja oprogramowania", (string)Check("silent"));
            Assert.StartsWith("Aktualizacja oprogramowania", (string)Check(null));
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_folder, "PityUpdate.exe")), File.ReadAllBytes(m_downloaded));
            Assert.True(TestProgram.Get<bool>(m_form, "m_bDoUpdate"));
        }

        [Fact]
        public void SameVersionIsReportedAsCurrentAndSilentlyAtStart()
        {
            ServeVersion(RegistryInfo.GetVersion());

            Assert.Equal("W chwili obecnej dysponujesz najnowszą wersją programu.", Check(null));
            Assert.Null(Check("silent"));
            Assert.False(File.Exists(m_downloaded));
        }
    }
}
