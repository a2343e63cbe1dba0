/*
 * Checks start-up behaviour in the environment that ClsTestEnvironment.Start prepares: the stored
 * language choice, the loading of display strings and parts parameters, the single-instance lock
 * and the saved project list. Several tests write into the shared test root (Language.dat,
 * Projects.lst) and into singletons such as ClsProjectController and ClsProjectViewModel. Shared
 * state such as ClsCommon.Lcid is restored in finally blocks, so later tests start from the same
 * language and loaded data.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// The program's start (language, start-up loads, single instance) and the project list.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LanguageChoiceIsStoredAndReadBack()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            // With the file removed, the stored choice reads back as an empty string.
            File.Delete(Path.Combine(ClsTestEnvironment.Root, "Language.dat"));
            Assert.Equal(string.Empty, data.GetLanguageLCID());

            // FrmLanguage's OK stores the choice through the project controller
            ClsProjectController.GetInstance().SetLanguageLCID("0409");

            // The choice is kept as plain text in Language.dat under the root; Trim allows a
            // trailing line break.
            Assert.Equal("0409", File.ReadAllText(Path.Combine(ClsTestEnvironment.Root, "Language.dat")).Trim());
            Assert.Equal("0409", data.GetLanguageLCID());
        }

        [Fact]
        public void StartUpLoadsTheShippedDataAndFailsWithoutStrings()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            // A loaded string table returns text for a known ID instead of echoing the ID back.
            Assert.NotEqual("ID0000001", data.GetStrings("ID0000001"));
            Assert.True(data.SystemSettings.ProjectMaxCount > 0);
            Assert.Equal("1.5.0", ClsCommon.DatabaseVersion); // D_VERSION_TBL through the Jet stand-in

            // A language folder without Strings.dat: the load fails (Program.cs then ends)
            Directory.CreateDirectory(Path.Combine(ClsTestEnvironment.Root, "Language", "0411"));
            // Lcid selects the language folder that both loads read from, and this folder has no
            // data files.
            ClsCommon.Lcid = "0411";
            try
            {
                Assert.NotEqual(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.LoadDisplayString().Result);
                Assert.NotEqual(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.LoadPartsParameter().Result);
                // the failed read is written to the log that App.config names, in the working folder
                using (StreamReader log = new StreamReader(new FileStream("TraceSourceListener.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // The file is opened with ReadWrite sharing because the running trace listener
                    // still holds it open for writing.
                    Assert.Contains(Path.Combine("0411", "Strings.dat"), log.ReadToEnd());
                }
            }
            finally
            {
                // Restoring the language and reloading both tables leaves the loaded data as it
                // was for the tests that follow.
                ClsCommon.Lcid = "0409";
                Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.LoadDisplayString().Result);
                Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, data.LoadPartsParameter().Result);
            }
        }

        [Fact]
        public void SecondInstanceIsRefused()
        {
            string name = ClsTestEnvironment.NewName("TelroViaInstance");
            // The first call takes the named lock and returns true; a second call in the same
            // process is refused.
            Assert.True(ClsDeviceUtils.CheckDuplicatin(name));
            Assert.False(ClsDeviceUtils.CheckDuplicatin(name));

            // another process cannot take the same lock (Mono's named mutex is not seen there)
            ProcessStartInfo other = new ProcessStartInfo("python3",
                "-c \"import fcntl,sys; fcntl.lockf(open(sys.argv[1], 'a'), fcntl.LOCK_EX | fcntl.LOCK_NB)\" \"" + Path.Combine(Path.GetTempPath(), name + ".lock") + "\"");
            other.UseShellExecute = false;
            // Redirecting standard error keeps the script's traceback out of the test output.
            other.RedirectStandardError = true;
            using (Process process = Process.Start(other))
            {
                process.WaitForExit();
                // The script raises and exits non-zero when lockf with LOCK_NB cannot take the
                // lock at once, so a non-zero code means the lock file in the temp folder is held.
                Assert.NotEqual(0, process.ExitCode);
            }
        }

        [Fact]
        public void ProjectListIsLoadedAndSortedOrderIsKept()
        {
            ClsTestEnvironment.Start();
            ClsProjectController controller = ClsProjectController.GetInstance();
            string prefix = ClsTestEnvironment.NewName("Sort");
            // Projects are saved out of alphabetical order so that the later sorted order can be
            // told apart from the saving order.
            foreach (string suffix in new[] { "B", "C", "A" })
            {
                ClsProject project = new ClsProject();
                project.Name = prefix + suffix;
                project.CountryRegionCode = "GB";
                Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, controller.SaveNewProject(project).Result);
            }

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, controller.LoadProjectList().Result);
            List<string> shown = ClsProjectViewModel.GetInstance().GetAllProjects().Select(r => r.Name).Where(n => n.StartsWith(prefix)).ToList();
            // After loading, the list keeps the order in which the projects were saved.
            Assert.Equal(new[] { prefix + "B", prefix + "C", prefix + "A" }, shown);

            List<string> sorted = ClsProjectViewModel.GetInstance().GetAllProjects().Select(r => r.Name).OrderBy(n => n).ToList();
            ClsSortOption option = new ClsSortOption() { SortItem = E_SORT_ITEM.E_NAME, SortOrder = E_SORT_ORDER.ASCENDING };
            // SetSortOption writes the given name order to Projects.lst.
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, controller.SetSortOption(option, sorted).Result);

            string list = File.ReadAllText(Path.Combine(ClsTestEnvironment.Root, "Projects.lst"));
            Assert.True(list.IndexOf(prefix + "A") < list.IndexOf(prefix + "B"));
            Assert.True(list.IndexOf(prefix + "B") < list.IndexOf(prefix + "C"));
            // Reloading from the file shows that the sorted order was kept.
            controller.LoadProjectList();
            Assert.Equal(new[] { prefix + "A", prefix + "B", prefix + "C" },
                ClsProjectViewModel.GetInstance().GetAllProjects().Select(r => r.Name).Where(n => n.StartsWith(prefix)).ToList());
        }

        [Fact]
        public void MalformedStringsLineMakesTheFileInvalid()
        {
            string path = Path.Combine(ClsTestEnvironment.Root, "BadStrings.dat");
            // The second line has no tab between ID and text, and that alone must make the whole
            // file fail to read.
            File.WriteAllText(path, "ID0000001\tTitle\nthis line has no tab\n");
            ClsDisplayStringModel model = new ClsDisplayStringModel(path);
            Assert.NotEqual(ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS, model.ReadFile().Result);
        }
    }
}
