using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using MelmeVo;
using Microsoft.CSharp;
using Xunit;

namespace Tests
{
    public class MelmeVoTests
    {
        // The readers look for their files beside Application.ExecutablePath, which under
        // `dotnet test` is the shared testhost. So each job runs in a child mono process started
        // from a small exe in the test output, where the build copies Config\ and Spec.xml.
        static string RunAsProgram(string job, string appData)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string exe = Path.Combine(dir, "MelmeVoProgram.exe");
            if (!File.Exists(exe))
            {
                var cp = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe };
                cp.ReferencedAssemblies.Add(Path.Combine(dir, "Tests.dll"));
                var r = new CSharpCodeProvider().CompileAssemblyFromSource(cp,
                    "class P { static void Main(string[] a) { System.Console.Write(typeof(Tests.MelmeVoTests).GetMethod(a[0]).Invoke(null, null)); } }");
                Assert.False(r.Errors.HasErrors);
            }
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + job)
            {
                RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = appData;
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000), "job did not end");
                Assert.True(p.ExitCode == 0, p.StandardError.ReadToEnd());
                return output;
            }
        }

        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "melmevo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        // Job: read the shipped spec and model table, set a model up and pack a checked value.
        public static string SpecAndModelJob()
        {
            Spec spec = Spec.ReadSpecInfo();
            Pfx2500 pfx = new Pfx2500();
            pfx.setModelID(8305);
            bool known = IDTable.Singleton.SetSpecValue(8305, pfx);
            IKiValue volt = pfx.GetVoltClone();
            ActionStatus over = volt.SetValue(ActionMode.IN_RANGE, 120.0);
            ActionStatus inRange = volt.SetValue(ActionMode.DIRECT, 80.0);
            byte[] frame = new byte[4];
            volt.BinarySerialize(frame, 0);
            return string.Join(" ", spec.SpecName, spec.UseWIBUKey, spec.CanUsePfx(1, 2), spec.CanUsePfx(1, 3),
                string.Join(",", IDTable.Singleton.ClIDes.Keys), known, over, inRange, BitConverter.ToString(frame));
        }

        [Fact]
        public void ShippedSpecAndModelFileSetTheLimitsAndThePackedValue()
        {
            // 80 V is over the 60 V default and only valid once the 100 V model file is applied.
            Assert.Equal("Standard True True False 8104,8305 True ACTST_MAX ACTST_OK 00-0C-35-00",
                RunAsProgram(nameof(SpecAndModelJob), TempDir()));
        }

        public static string OldSpecJob()
        {
            SpecInfo.Spec spec = SpecInfo.Spec.ReadSpecInfo();
            return spec.SpecName + " " + spec.UseWIBUKey;
        }

        [Fact]
        public void OldViewerSpecReadsItsUserCopyOnTheSecondStart()
        {
            string appData = TempDir();
            Assert.Equal("Standard True", RunAsProgram(nameof(OldSpecJob), appData));
            Assert.True(File.Exists(Path.Combine(appData, "Dorvatix", "SD007-BPC", "Spec.xml")));
            Assert.Equal("Standard True", RunAsProgram(nameof(OldSpecJob), appData));
        }

        [Fact]
        public void LifeIndexAndProfileNumbersMapToTheirColumnsAndTypes()
        {
            // Index 18 of the life axis list is the Ah capacity, 20 the elapsed time.
            Assert.Equal(SelectedColumn.RESULT_CAPACITY_AH, TranslateUtil.TranslateLifeIndexToColumn(18));
            Assert.Equal(SelectedColumn.RESULT_ELAPSED_TIME, TranslateUtil.TranslateLifeIndexToColumn(20));
            Assert.Equal(SelectedColumn.NONE, TranslateUtil.TranslateLifeIndexToColumn(21));
            Assert.Equal(enumProfileType.PROFILE_DIS_CP_CV, TranslateUtil.GetProfileTypeByInt((int)enumProfileType.PROFILE_DIS_CP_CV));
            Assert.Equal(enumProfileType.PROFILE_PATTERN, TranslateUtil.GetProfileTypeByInt(99));
        }
    }
}
