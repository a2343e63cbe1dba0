/*
 * Drives the project-list commands end to end in the test environment's folder. Each test gets the
 * project controller through Controller, which starts the environment first. It makes projects
 * under unique names from ClsTestEnvironment.NewName and checks the result codes, the files under
 * Root/Projects, the list file and the view model's records. Several tests edit an exported
 * archive or a stored project file by hand to reach the refusal and migration paths. The
 * maximum-count test fills the list up to the limit and removes its fillers in a finally block, so
 * later tests can still add projects.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.DataModel.ProjectModel;
using TelroVia.Source.Models.ViewModel;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// The project list commands (new, edit, copy, delete, export, import, version, limit)
    /// through ClsProjectController and ClsDataController, as FrmProjects and FrmProjectEdit call them.
    /// </summary>
    public class ProjectTests
    {
        private const ClsResult.E_RESULT_CODE SUCCESS = ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;

        /// <summary>
        /// Starts the test environment before taking the instance GetInstance returns, so the
        /// controller works against the environment's folders.
        /// </summary>
        private static ClsProjectController Controller()
        {
            ClsTestEnvironment.Start();
            return ClsProjectController.GetInstance();
        }

        private static string ProjectFolder(string name)
        {
            // A project's files live in a folder of its own name under Root/Projects. The tests
            // check whether that folder exists to see if a command created or removed the project.
            return Path.Combine(ClsTestEnvironment.Root, "Projects", name);
        }

        /// <summary>A project as FrmProjectEdit builds it from its two tabs.</summary>
        private static ClsProject NewProject(string name)
        {
            // Each field gets a distinct value, such as busbar 45 and busduct 50. That way an
            // open, copy or import that mixed fields up would fail the later asserts.
            ClsProject project = new ClsProject();
            project.Name = name;
            project.Comment = "Hall 3";
            project.CountryRegionCode = "DE";
            project.ProjectParam.NetworkFrequency = "60";
            project.ProjectParam.VoltageDrop = "4";
            project.ProjectParam.LVcableTemperature = "40";
            project.ProjectParam.BusbarTtemperature = "45";
            project.ProjectParam.BusductTemperature = "50";
            project.ReportParam.CompanyName = "Acme Ltd";
            return project;
        }

        private static ClsProjectViewRecord Shown(string name)
        {
            // Returns null when the list has no record with that name. The delete, import and
            // version tests rely on this to prove that no entry was left behind.
            return ClsProjectViewModel.GetInstance().GetAllProjects().FirstOrDefault(r => r.Name == name);
        }

        [Fact]
        public void NewProjectGetsFolderFileAndListEntry()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("New");

            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(name)).Result);

            // The project file is the project name plus ".dat", inside the project's own folder.
            Assert.True(File.Exists(Path.Combine(ProjectFolder(name), name + ".dat")));
            // The list record shows the country resolved from the code "DE", not the code itself.
            Assert.Equal("Germany", Shown(name).Country);
            ClsProject stored;
            Assert.Equal(SUCCESS, controller.OpenProject(name, out stored).Result);
            Assert.Equal("60", stored.ProjectParam.NetworkFrequency);
            Assert.Equal("50", stored.ProjectParam.BusductTemperature);
            Assert.Equal("Acme Ltd", stored.ReportParam.CompanyName);
        }

        [Fact]
        public void EmptyOrTakenNameIsRefusedForNewAndCopy()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("Taken");
            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(name)).Result);

            // An empty name gets the invalid-parameter code, while a name already taken gets the
            // duplicate code. Copying onto a taken name is refused the same way as creating one.
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER, controller.SaveNewProject(NewProject(string.Empty)).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_DUPLICATE_PROJECT_NAME, controller.SaveNewProject(NewProject(name)).Result);
            string other = ClsTestEnvironment.NewName("Other");
            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(other)).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_DUPLICATE_PROJECT_NAME, controller.CopyProject(other, name).Result);
        }

        [Fact]
        public void ProjectNameRefusesCharactersThatBreakAPath()
        {
            // FrmProjectEdit's name box (and the copy dialog) cancel an edit holding such a character
            foreach (char c in "\\/:*?\"<>|#&,\t")
            {
                // CheckInvalidCharForPath returns false for a refused character and true for an
                // allowed one. The message carries the character's code so a failure names it even
                // when it is a tab.
                Assert.False(ClsCommonUtils.CheckInvalidCharForPath(c), "char " + (int)c);
            }
            Assert.True(ClsCommonUtils.CheckInvalidCharForPath(' '));
            Assert.True(ClsCommonUtils.CheckInvalidCharForPath('A'));
        }

        [Fact]
        public void EditedProjectIsStoredWithNewModifiedDate()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("Edit");
            ClsProject project = NewProject(name);
            // Backdating by a day makes the later save's date strictly greater, even if both saves
            // land within one clock tick.
            project.ModifiedDate = DateTime.Now.AddDays(-1);
            Assert.Equal(SUCCESS, controller.SaveNewProject(project).Result);
            // Read from the list record, not the file, so the last assert shows that SaveProject
            // also refreshed the record.
            DateTime before = Shown(name).ModifiedDate;

            ClsProject stored;
            Assert.Equal(SUCCESS, controller.OpenProject(name, out stored).Result);
            stored.Comment = "Hall 4";
            stored.ProjectParam.VoltageDrop = "6";
            Assert.Equal(SUCCESS, controller.SaveProject(stored).Result);

            ClsProject reopened;
            Assert.Equal(SUCCESS, controller.OpenProject(name, out reopened).Result);
            Assert.Equal("6", reopened.ProjectParam.VoltageDrop);
            Assert.Equal("Hall 4", Shown(name).Comment);
            Assert.True(Shown(name).ModifiedDate > before);
        }

        [Fact]
        public void CopyAndDeleteProject()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("Orig");
            string copy = ClsTestEnvironment.NewName("Copy");
            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(name)).Result);

            Assert.Equal(SUCCESS, controller.CopyProject(name, copy).Result);
            ClsProject copied;
            Assert.Equal(SUCCESS, controller.OpenProject(copy, out copied).Result);
            // Busbar 45 comes from NewProject, so the copy carries the original's parameters and
            // not defaults.
            Assert.Equal("45", copied.ProjectParam.BusbarTtemperature);
            Assert.NotNull(Shown(copy));

            // Removing the copy must delete its folder, its view-model record and its line in
            // Projects.lst, and leave the original's folder alone.
            Assert.Equal(SUCCESS, controller.RemoveProject(copy).Result);
            Assert.False(Directory.Exists(ProjectFolder(copy)));
            Assert.Null(Shown(copy));
            Assert.DoesNotContain(copy, File.ReadAllText(Path.Combine(ClsTestEnvironment.Root, "Projects.lst")));
            Assert.True(Directory.Exists(ProjectFolder(name)));
        }

        [Fact]
        public void ExportedProjectComesBackByImportAndOtherFilesAreRefused()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("Export");
            // The export goes to a zip archive, as the ZipFile edits below show, stored beside the
            // projects under Root.
            string file = Path.Combine(ClsTestEnvironment.Root, name + ".mel");
            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(name)).Result);

            Assert.Equal(SUCCESS, controller.ExportProject(name, file).Result);
            Assert.Equal(SUCCESS, controller.RemoveProject(name).Result);
            // FrmProjects takes the project name from the file name
            Assert.Equal(SUCCESS, controller.ImportProject(Path.GetFileNameWithoutExtension(file), file).Result);

            ClsProject imported;
            Assert.Equal(SUCCESS, controller.OpenProject(name, out imported).Result);
            Assert.Equal("Hall 3", imported.Comment);
            Assert.Equal("50", imported.ProjectParam.BusductTemperature);
            Assert.NotNull(Shown(name));

            // A plain text file fails at decompression. A zip with no project file inside fails
            // the format check. Neither may leave a project folder behind.
            string text = Path.Combine(ClsTestEnvironment.Root, "NotAnArchive.mel");
            File.WriteAllText(text, "not a project");
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_FAILED_DECOMPRESS_FILE, controller.ImportProject("NotAnArchive", text).Result);
            string zip = Path.Combine(ClsTestEnvironment.Root, "NoProjectInside.mel");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                archive.CreateEntry("readme.txt");
            }
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT, controller.ImportProject("NoProjectInside", zip).Result);
            Assert.False(Directory.Exists(ProjectFolder("NotAnArchive")));
            Assert.False(Directory.Exists(ProjectFolder("NoProjectInside")));

            // a project file holding an object that no project holds is refused before that object is restored
            Assert.Equal(SUCCESS, controller.ExportProject(name, file).Result);
            // The project entry is deleted before one of the same name is added, because a zip can
            // hold two entries with one name. The new entry holds a BinaryFormatter stream of
            // ForeignObject instead of a project.
            using (ZipArchive archive = ZipFile.Open(file, ZipArchiveMode.Update))
            {
                archive.GetEntry(name + ".dat").Delete();
                using (Stream stream = archive.CreateEntry(name + ".dat").Open())
                {
                    new BinaryFormatter().Serialize(stream, new ForeignObject());
                }
            }
            // Imported under another name, so the refusal cannot come from the existing project's
            // name being taken.
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT, controller.ImportProject("Foreign" + name, file).Result);
            Assert.False(ForeignObject.Restored);
        }

        /// <summary>An object of a type that no project holds; it notes when it is restored.</summary>
        [Serializable]
        private class ForeignObject
        {
            /// <summary>
            /// Static, because the instance that deserialization builds is never handed back to the
            /// test. It is only ever set, so a restore anywhere in the process shows up here.
            /// </summary>
            public static bool Restored;

            /// <summary>
            /// The formatter calls this only after it has finished restoring the object, so
            /// Restored turns true only if the import let this type be deserialized.
            /// </summary>
            [OnDeserialized]
            private void OnDeserialized(StreamingContext context)
            {
                Restored = true;
            }
        }

        [Fact]
        public void ArchiveFromNewerParameterVersionIsRefused()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("Newer");
            string file = Path.Combine(ClsTestEnvironment.Root, name + ".mel");
            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(name)).Result);
            Assert.Equal(SUCCESS, controller.ExportProject(name, file).Result);
            Assert.Equal(SUCCESS, controller.RemoveProject(name).Result);

            // ExportProject.dat: name, comment, country, parameter version, database version
            using (ZipArchive archive = ZipFile.Open(file, ZipArchiveMode.Update))
            {
                // The entry is rewritten whole as one tab-separated, newline-terminated line. Only
                // the parameter version, 99.0.0, is raised; the database version stays current, so
                // the refusal can only come from the parameter version.
                archive.GetEntry("ExportProject.dat").Delete();
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("ExportProject.dat").Open()))
                {
                    writer.Write(name + "\tHall 3\tDE\t99.0.0\t" + ClsCommon.DatabaseVersion + "\n");
                }
            }

            // The version check must reject the archive before anything is unpacked: no folder and
            // no list record may remain.
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION_OF_PROJECT, controller.ImportProject(name, file).Result);
            Assert.False(Directory.Exists(ProjectFolder(name)));
            Assert.Null(Shown(name));
        }

        [Fact]
        public void OlderProjectIsMigratedWhenOpened()
        {
            ClsProjectController controller = Controller();
            string name = ClsTestEnvironment.NewName("Old");
            Assert.Equal(SUCCESS, controller.SaveNewProject(NewProject(name)).Result);

            // Rewrite the project file as an application older than 1.2.0 left it
            ClsProject old = NewProject(name);
            // AppVersion 0.9.0 marks the file as older than the 1.2.0 step. A cable voltage drop
            // of 15 lies outside the 0..10 range that step enforces.
            old.AppVersion = "0.9.0";
            old.ProjectParam.LVcableVoltageDrop = "15";
            // The file is written through ClsProjectInfoModel directly, so the old values reach
            // disk as set and meet the migration only when OpenProject reads them.
            ClsProjectInfoModel file = new ClsProjectInfoModel(Path.Combine(ProjectFolder(name), name + ".dat"));
            file.SetProjectInfo(old);
            Assert.Equal(ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS, file.WriteFile().Result);

            ClsProject opened;
            Assert.Equal(SUCCESS, controller.OpenProject(name, out opened).Result);
            // The 1.2.0 step: busduct 40 degC, system voltage drop 5 %, cable voltage drop kept within 0-10 %
            Assert.Equal("40", opened.ProjectParam.BusductTemperature);
            Assert.Equal("5", opened.ProjectParam.VoltageDrop);
            Assert.Equal("10", opened.ProjectParam.LVcableVoltageDrop);
            // After migrating, the opened project carries the running application's version.
            Assert.Equal(ClsCommonUtils.GetAppVersion(), opened.AppVersion);
        }

        [Fact]
        public void ProjectBeyondTheMaximumIsRefused()
        {
            ClsProjectController controller = Controller();
            ClsDataController data = ClsDataController.GetInstance();
            // The limit comes from the controller, so the test follows whatever maximum it reports
            // instead of a fixed number.
            int max = controller.GetProjectMaxCount();
            string prefix = ClsTestEnvironment.NewName("Max");
            int added = 0;
            try
            {
                controller.LoadProjectList();
                // Fillers are named prefix plus index, counting from the current list size. With 3
                // projects listed and a maximum of 5, it adds prefix3 and prefix4, and added
                // becomes 2.
                for (int i = ClsProjectViewModel.GetInstance().GetAllProjects().Count; i < max; i++)
                {
                    ClsProject filler = new ClsProject();
                    filler.Name = prefix + i;
                    Assert.Equal(SUCCESS, data.SaveNewProject(filler).Result);
                    added++;
                }

                // This save goes through the controller, whose limit check must refuse the project
                // before any folder is created.
                ClsResult result = controller.SaveNewProject(NewProject(prefix + "Over"));
                Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_EXCEED_NUMBER_OF_PROJECT, result.Result);
                Assert.False(Directory.Exists(ProjectFolder(prefix + "Over")));
            }
            finally
            {
                // Removes the indices max - added up to max - 1. In the example above that is 3
                // and 4, the fillers the loop made.
                for (int i = max - added; i < max; i++)
                {
                    data.RemoveProject(prefix + i);
                }
                // Reloads the list so the view model matches the disk again for the tests that
                // follow.
                controller.LoadProjectList();
            }
        }

        [Fact]
        public void VersionDialogShowsProductNameAndVersion()
        {
            Controller();
            using (FrmVersion form = new FrmVersion())
            {
                // Showing the form creates its controls. Only its top-level controls are read for
                // their texts.
                form.Show();
                string[] texts = form.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                form.Close();
                Assert.Contains("Product Selection Software", texts);
                // The expected version is the form assembly's
                // AssemblyInformationalVersionAttribute. A label must start with "Version" and end
                // with that string.
                string version = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>(typeof(FrmVersion).Assembly).InformationalVersion;
                Assert.Contains(texts, t => t.EndsWith(version) && t.StartsWith("Version"));
            }
        }
    }
}
