using System;
using System.IO;
using TelroVia.Source.Controller;

namespace TelroVia.Tests
{
    /// <summary>
    /// One working folder for the whole test run: the program resolves every path against the
    /// current directory, and its data controller is a singleton, so the shipped data (copied to
    /// this output folder by the build) is copied once into a temporary folder that becomes the
    /// current directory, and the start-up loads of Program.cs are run once against it.
    /// </summary>
    public static class ClsTestEnvironment
    {
        private static readonly object mLock = new object();
        private static string mRoot;

        /// <summary>The temporary working folder (the program's root).</summary>
        public static string Root { get { Start(); return mRoot; } }

        /// <summary>Sets up the folder and runs the start-up loads, once.</summary>
        public static ClsDataController Start()
        {
            lock (mLock)
            {
                if (mRoot == null)
                {
                    string source = Path.GetDirectoryName(typeof(ClsTestEnvironment).Assembly.Location);
                    mRoot = Path.Combine(Path.GetTempPath(), "telrovia-tests-" + Guid.NewGuid().ToString("N"));
                    foreach (string folder in new[] { "Language", "Model", "Parts", "Curves" })
                    {
                        CopyFolder(Path.Combine(source, folder), Path.Combine(mRoot, folder));
                    }
                    Directory.SetCurrentDirectory(mRoot);
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { Directory.Delete(mRoot, true); } catch (IOException) { } };
                    ClsCommon.Lcid = "0409";
                    ClsDataController controller = ClsDataController.GetInstance();
                    controller.LoadSystemInfo().Wait();
                    Check(controller.LoadDisplayString().Result);
                    Check(controller.LoadPartsParameter().Result);
                    Check(controller.LoadDatabaseVersion().Result);
                    Check(controller.LoadPartsParameterVersion().Result);
                    Check(controller.LoadCountryRegion().Result);
                }
                return ClsDataController.GetInstance();
            }
        }

        /// <summary>A project name not used before in this run.</summary>
        public static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static void Check(ClsResult.E_RESULT_CODE code)
        {
            if (code != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                throw new InvalidOperationException("start-up load failed: " + code);
            }
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }
}
