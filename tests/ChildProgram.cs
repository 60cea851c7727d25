using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace Tests
{
    // The programs look for their data beside Application.ExecutablePath, which under `dotnet test`
    // is the shared test host, and keep their work files and user.config under the user's folders.
    // So a job (a public static method of a test class, with string arguments) runs in a child mono
    // process started from a small exe in the test output, where the build copies the data files,
    // with ApplicationData (XDG_CONFIG_HOME) and Mono's user.config (XDG_DATA_HOME) in the test's
    // own temp folder.
    internal static class ChildProgram
    {
        internal static string Bin
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        // The programs' output folder: the stand-ins and the native INI stand-in (libkernel32ini.so).
        internal static string MainBin
        {
            get { return Path.GetFullPath(Path.Combine(Bin, "..", "..", "bin")); }
        }

        static readonly Lazy<string> Exe = new Lazy<string>(() =>
        {
            string exe = Path.Combine(Bin, "ChildProgram.exe");
            var cp = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe };
            cp.ReferencedAssemblies.Add(Path.Combine(Bin, "Tests.dll"));
            var r = new CSharpCodeProvider().CompileAssemblyFromSource(cp,
                "class P { [System.STAThread] static void Main(string[] a) { object[] args = new object[a.Length - 2]; System.Array.Copy(a, 2, args, 0, args.Length);" +
                " System.Console.Write(System.Type.GetType(a[0] + \", Tests\", true).GetMethod(a[1]).Invoke(null, args)); } }");
            Assert.False(r.Errors.HasErrors, string.Join("\n", r.Errors.Cast<CompilerError>()));
            return exe;
        });

        // A fresh temp folder whose appdata\Dorvatix\SD007-BPC_V2 is the work folder that the test
        // executive makes at start.
        internal static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(d, "appdata", "Dorvatix", "SD007-BPC_V2"));
            return d;
        }

        // Starts mono with the given arguments, its user folders under dir\appdata. Mono's file dialog
        // opens in the Desktop folder and refuses a file while that folder is missing, so dir is the Desktop.
        internal static Process Start(string args, string dir)
        {
            var psi = new ProcessStartInfo("mono", args) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "appdata");
            psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "appdata");
            psi.EnvironmentVariables["XDG_DESKTOP_DIR"] = dir;
            psi.EnvironmentVariables["LD_LIBRARY_PATH"] = MainBin;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        // Runs tests.job(dir, args) in a child process whose user folders are in dir (from TempDir,
        // a fresh one unless given) and gives what the job returned; the job must end in time and
        // without error.
        internal static string Run(Type tests, string job, string dir = null, params string[] args)
        {
            dir = dir ?? TempDir();
            using (Process p = Start(string.Join(" ", new[] { Exe.Value, tests.FullName, job, dir }.Concat(args).Select(a => "\"" + a + "\"")), dir))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                var error = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(180000))
                {
                    p.Kill();
                    Assert.True(false, "job did not end");
                }
                Assert.True(p.ExitCode == 0, error.Result);
                return output.Result;
            }
        }

        // The stand-in units (stubs/PfxUnit) and the chamber and CAN tool stand-ins talk on loopback
        // addresses and are found by broadcast, so the test run has to be started inside its own
        // network namespace:
        //   unshare -n sh -c 'ip link set lo up; ip route add default dev lo; <dotnet test ...>'
        internal static void AssertInNamespace()
        {
            Assert.True(NetworkInterface.GetAllNetworkInterfaces().All(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback),
                "start the test run inside a network namespace (unshare -n, README)");
        }

        // Starts a stand-in from the programs' output folder and waits until each of its count
        // listeners reports, in a line that holds ready.
        internal static Process StartStandIn(string exe, string args, string ready, int count = 1)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(MainBin, exe) + "\" " + args)
            {
                RedirectStandardOutput = true, UseShellExecute = false
            };
            Process p = Process.Start(psi);
            for (int i = 0; i < count; i++)
            {
                Assert.Contains(ready, p.StandardOutput.ReadLine());
            }
            return p;
        }

        // The stand-in PFX units, one for each ch=address argument.
        internal static Process StartUnits(string args)
        {
            return StartStandIn("PfxUnitStandIn.exe", args, "PFX unit", args.Split(' ').Count(a => a.Contains("=127.")));
        }

        // Runs the job while the stand-ins run, and ends them afterwards.
        internal static string WithStandIns(Func<string> job, params Process[] standIns)
        {
            try
            {
                return job();
            }
            finally
            {
                foreach (Process p in standIns)
                {
                    p.Kill();
                    p.Dispose();
                }
            }
        }

        // For the jobs that drive the programs' forms as a user would.
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // The member as declared on the object's class or a base class (startUtils is a FormStart).
        static T Member<T>(object o, Func<Type, T> find) where T : class
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                T m = find(t);
                if (m != null) return m;
            }
            return null;
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)Member(o, t => t.GetField(name, Any)).GetValue(o);
        }

        // A click on the control whose Click handler this is.
        internal static void Click(object form, string handler, params object[] args)
        {
            Member(form, t => t.GetMethod(handler, Any)).Invoke(form, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        // Answers the next open dialog of type T (or named T's name) once answer returns true for it.
        internal static void OnDialog<T>(Func<T, bool> answer, string typeName = null) where T : Form
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => typeName == null || x.GetType().Name == typeName);
                if (f == null || !f.Visible) return;
                // The answer may open a modal dialog; the timer must not tick into it again.
                timer.Stop();
                if (!answer(f)) timer.Start();
            };
            timer.Start();
        }
    }
}
