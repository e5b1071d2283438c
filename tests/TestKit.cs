/*
 * Test harness: TestMain runs the NUnit console runner inside this executable, Kit drives the
 * program's forms by reflection, and StubServer and LoopImage supply a local update and activation
 * server and a mounted disk image. Kit keeps static state shared by every test. Messages collects
 * each dialog that opens, Answers and Answer decide how message boxes close, and Folder is the
 * path given to folder dialogs. A timer started by AnswerDialogs closes modal dialogs on its
 * ticks. It also ticks inside a modal dialog's own message loop, so a dialog opened during a
 * handler call is answered too. StubServer points Program's static Update and Activation fields at
 * its port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace DiskRecovery.Tests
{
    /// <summary>
    /// Runs NUnit inside this exe so that Application.StartupPath is bin/, where images/ lies.
    /// </summary>
    public static class TestMain
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Mono keeps the current user's registry under $HOME/.mono: each run gets its own.
            string registry = Path.Combine(Path.GetTempPath(), "dr-home-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("HOME", registry);
            // -domain=None keeps the tests in this process so Application.StartupPath stays bin/,
            // -noresult writes no result file, and the caller's arguments follow.
            var all = new List<string> { typeof(TestMain).Assembly.Location, "-nologo", "-domain=None", "-noresult" };
            all.AddRange(args);
            int rc = NUnit.ConsoleRunner.Runner.Main(all.ToArray());
            // The per-run HOME, and with it the registry, is removed after the run.
            if (Directory.Exists(registry)) Directory.Delete(registry, true);
            return rc;
        }
    }

    /// <summary>
    /// Drives the program's own forms: pumps the message loop, answers its dialogs, reaches its
    /// private members by name.
    /// </summary>
    public static class Kit
    {
        /// <summary>
        /// Dialog texts and dialog type names in the order they opened. Tests clear it before the
        /// step they check.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers queued by a test are used first, one for each MessageForm, and Answer is used
        /// after that.
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public static DialogResult Answer = DialogResult.OK;
        public static string Folder;
        /// <summary>
        /// Created once. Later calls to AnswerDialogs only reset the answers and messages.
        /// </summary>
        private static System.Windows.Forms.Timer _closer;

        /// <summary>
        /// Every MessageForm that opens is recorded by its text and answered (the queued answers
        /// first, then Answer); the folder dialog picks Folder; other dialogs of the program
        /// (AboutUsForm, ActivationForm, PreviewForm) are recorded by name and cancelled.
        /// RestoreForm and DownloadForm close themselves.
        /// </summary>
        public static void AnswerDialogs(DialogResult answer)
        {
            Answer = answer;
            Messages.Clear();
            Answers.Clear();
            if (_closer != null) return;
            // Every 50 ms the timer looks for open modal dialogs.
            _closer = new System.Windows.Forms.Timer { Interval = 50 };
            _closer.Tick += (a, b) =>
            {
                // The list is copied because closing forms changes OpenForms while it is being
                // walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden and modeless forms, such as the pages and the main window, are
                    // skipped, and RestoreForm and DownloadForm are left to finish on their own.
                    if (!f.Visible || !f.Modal || f is RestoreForm || f is DownloadForm) continue;
                    if (f is MessageForm)
                    {
                        Messages.Add(Get<Label>(f, "lblText").Text);
                        // Setting DialogResult on a modal form closes it and ends its ShowDialog
                        // with that value.
                        f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : Answer;
                    }
                    else if (f.GetType().Name == "DialogForm")
                    {
                        // The folder dialog shows as a form named DialogForm whose owner field
                        // holds the FolderBrowserDialog. Its SelectedPath is set to Folder before
                        // the form is answered OK.
                        Messages.Add("FolderBrowserDialog");
                        Get<FolderBrowserDialog>(f, "owner").SelectedPath = Folder;
                        f.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        Messages.Add(f.GetType().Name);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            _closer.Start();
        }

        /// <summary>
        /// Runs the message loop every 20 ms until done returns true, and returns false once
        /// timeoutMs has passed. done is checked first, so a condition that is already true returns
        /// at once without pumping.
        /// </summary>
        public static bool Pump(Func<bool> done, int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            // A condition that never holds turns the wait into a fixed pause of ms milliseconds.
            Pump(() => false, ms);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // The method is chosen by the runtime types of the arguments, so a null argument
            // throws here.
            var types = args.Select(a => a.GetType()).ToArray();
            var t = target.GetType();
            MethodInfo m = null;
            // Searches up the base types so that handlers declared on a base class are found too.
            // A name that matches nothing leaves m null, and Invoke then throws a
            // NullReferenceException.
            for (; m == null && t != null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Throws the handler's own exception so that failures inside handlers keep their
                // real type.
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            // On each type, from the target up through its base types, a field is tried before a
            // property. The value is cast to T, so a wrong T throws InvalidCastException.
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(target);
                var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (p != null) return (T)p.GetValue(target, null);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void SetStatic(Type type, string name, object value)
        {
            // Only static fields. StubServer uses it to point Program's addresses at itself.
            type.GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);
        }

        public static Type ProgramType
        {
            get { return typeof(MainForm).Assembly.GetType("DiskRecovery.Program"); }
        }

        public static MouseEventArgs Left
        {
            // A single left click at (1, 1), passed to the mouse handlers the tests call.
            get { return new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0); }
        }

        public static string Run(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                // Both outputs are joined. A non-zero exit code throws with them, and on success
                // the trimmed text is returned, which is how losetup's device name is read.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new Exception(file + " " + args + ": " + output);
                return output.Trim();
            }
        }

        public static string RepoPath(string relative)
        {
            // Resolves relative to the folder above bin/.
            return Path.GetFullPath(Path.Combine(Application.StartupPath, "..", relative));
        }

        /// <summary>
        /// Opens the main window as Program.Main does and waits until the drive list has arrived.
        /// </summary>
        public static MainForm StartMainForm(string key = "")
        {
            // A non-empty key is sent for activation at start, as LicenceTests checks.
            var form = new MainForm("", "", key);
            form.Show();
            // _isInitOk turns true once the drive list is loaded, and up to 60 seconds are allowed
            // for that.
            Assert.IsTrue(Pump(() => Get<bool>(form, "_isInitOk"), 60000), "drive list never arrived");
            Pump(1500);     // the update check and the trial count follow on the next timer ticks
            return form;
        }

        public static Form Page(MainForm form, int idx)
        {
            // _workForms holds the pages in order, and the tests use indices 0 to 6.
            return Get<Form[]>(form, "_workForms")[idx];
        }

        public static void Next(MainForm form)
        {
            Call(form, "lblNext_MouseClick", form, Left);
        }

        public static void Home(MainForm form)
        {
            Call(form, "lblHome_MouseClick", form, Left);
            // The wait ends when the results page's _clearing flag drops, or after the default 20
            // seconds.
            Pump(() => !Get<bool>(Page(form, 6), "_clearing"));
        }

        public static void Select(ZoomControlEx zoom, Func<object, bool> tag)
        {
            // Picks the one row whose tag passes the test, and Single fails on none or several.
            Call(zoom, "Item_MouseDown", zoom.Items.Single(i => tag(i.Tag)), Left);
        }

        /// <summary>
        /// Home, a tile, the partition mounted at mountPoint (when the tile asks for one), only the
        /// given kinds, 扫描, then waits for the scan to end.
        /// </summary>
        public static void Scan(MainForm form, string mountPoint, string tile, params string[] kinds)
        {
            Form scan = Page(form, 6);
            // The search box is emptied first so that a filter left by another test does not hide
            // rows.
            Get<UserEditEx>(scan, "editFindInfo").TextText = "";
            Home(form);
            Call(Page(form, 0), tile, Page(form, 0), Left);
            // Only tiles that ask for a partition show page 1. For the others this step is
            // skipped.
            if (Page(form, 1).Visible)
            {
                Select(Get<ZoomControlEx>(Page(form, 1), "zoomControlEx1"), t => ((DrivesInfo)t).Name == mountPoint);
                Next(form);
            }
            Form page = Page(form, 2);
            Assert.IsTrue(page.Visible);
            // ckbAllFile toggles, so it is first brought to checked and then clicked once more,
            // which leaves every kind off whatever state it started in.
            if (!Get<CheckBoxEx>(page, "ckbAllFile").Checked) Call(page, "ckbAllFile_MouseUp", page, Left);
            Call(page, "ckbAllFile_MouseUp", page, Left);     // every kind off
            foreach (string kind in kinds)
                Call(page, kind + "_MouseUp", page, Left);
            Next(form);
            WaitForScan(form);
        }

        public static void WaitForScan(MainForm form)
        {
            Form scan = Page(form, 6);
            // Waiting for _scanning to turn true first keeps a scan that has not begun yet from
            // being taken as finished. A scan may take up to 2 minutes, and 600 ms more are pumped
            // before returning.
            Assert.IsTrue(Pump(() => Get<bool>(scan, "_scanning"), 10000), "scan never started");
            Assert.IsTrue(Pump(() => !Get<bool>(scan, "_scanning"), 120000), "scan never ended");
            Pump(600);
        }
    }

    /// <summary>
    /// The update/licence stand-in (stubs/server/server.py) on a free loopback port, with the
    /// test's own data folder; Program's addresses are pointed at it.
    /// </summary>
    public class StubServer : IDisposable
    {
        private readonly Process _process;
        public readonly string DataDir;
        public readonly int Port;

        public StubServer(string version, int quanxian)
        {
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            DataDir = Path.Combine(Path.GetTempPath(), "dr-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            // update.xml is written before the server starts so that the first request already
            // finds it.
            SetUpdate(version, quanxian, "setup.exe");
            // The server hands out this copy of the repository's setup.exe, which the download
            // test compares against.
            File.Copy(Kit.RepoPath("stubs/server/setup.exe"), Path.Combine(DataDir, "setup.exe"));
            _process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} --data \"{2}\"", Kit.RepoPath("stubs/server/server.py"), Port, DataDir)) { UseShellExecute = false });
            // These static fields change for the whole process and stay pointed at this port after
            // Dispose, which is why the calls made after a server is gone report a connection
            // failure.
            Kit.SetStatic(Kit.ProgramType, "Update", string.Format("http://127.0.0.1:{0}/update.xml", Port));
            Kit.SetStatic(Kit.ProgramType, "Activation", string.Format("http://127.0.0.1:{0}/activate", Port));
            // Polls until a TCP connection succeeds, for up to 10 seconds.
            Assert.IsTrue(Kit.Pump(() =>
            {
                try { using (var c = new TcpClient("127.0.0.1", Port)) return true; }
                catch (SocketException) { return false; }
            }, 10000), "stub server did not start");
        }

        /// <summary>
        /// The update data this server hands out from now on.
        /// </summary>
        public void SetUpdate(string version, int quanxian, string download)
        {
            // The file is rewritten whole, so each call replaces the previous version, Quanxian
            // and download URL on this port.
            File.WriteAllText(Path.Combine(DataDir, "update.xml"), string.Format(
                "<Update><Data><Version>{0}</Version><Quanxian>{1}</Quanxian></Data><Download>http://127.0.0.1:{2}/{3}</Download></Update>",
                version, quanxian, Port, download));
        }

        public void Dispose()
        {
            // Kill and then wait, so the process has ended before its data folder is deleted.
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit();
            Directory.Delete(DataDir, true);
        }
    }

    /// <summary>
    /// A loop-mounted ext2 image (needs root), so that it shows up as one more drive and disk.
    /// </summary>
    public class LoopImage : IDisposable
    {
        public readonly string ImageFile;
        public readonly string MountPoint;
        public readonly string Device;

        public LoopImage(int megabytes)
        {
            // The image file sits next to the mount folder, with the same name plus .img.
            string dir = Path.Combine(Path.GetTempPath(), "dr-img-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            ImageFile = dir + ".img";
            MountPoint = dir;
            // dd fills the file with zeros to the size in megabytes, mkfs.ext2 formats it, losetup
            // attaches the first free loop device and prints its name, and mount puts it at
            // MountPoint. Any failing step throws.
            Kit.Run("dd", string.Format("if=/dev/zero of={0} bs=1M count={1} status=none", ImageFile, megabytes));
            Kit.Run("mkfs.ext2", "-q -F " + ImageFile);
            Device = Kit.Run("losetup", "-f --show " + ImageFile);
            Kit.Run("mount", Device + " " + MountPoint);
        }

        public string Write(string relative, byte[] data)
        {
            string path = Path.Combine(MountPoint, relative);
            // Creates the folders in the relative path before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }

        public void Dispose()
        {
            // Lines of /proc/mounts separate their fields with spaces, so the mount point
            // surrounded by spaces matches only an actual mount.
            if (File.ReadAllText("/proc/mounts").Contains(" " + MountPoint + " "))
                Kit.Run("umount", MountPoint);    // a clone target is dismounted by the engine
            // The loop device is detached after unmounting, then the image file and the now empty
            // mount folder are removed.
            Kit.Run("losetup", "-d " + Device);
            File.Delete(ImageFile);
            Directory.Delete(MountPoint);
        }
    }
}
