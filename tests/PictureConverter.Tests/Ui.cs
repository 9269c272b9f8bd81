using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PictureConverter.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does and runs a test inside its message loop.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Mono posts the results of background work to the first thread that ran a window, so
        // every start runs on this one thread.
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in uiWork.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // the settings of the test runs are kept apart from the user's
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "PictureConverter.Tests", Guid.NewGuid().ToString()));
        }

        public static ApplicationSettingsBase Settings
        {
            get
            {
                Type settings = typeof(FrmMain).Assembly.GetType("PictureConverter.Properties.Settings");
                return (ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            }
        }

        /// <summary>
        /// Runs Program.Main on the STA thread, calls body once the main window is idle, then
        /// closes the window. With fresh false the saved settings are read again instead of reset.
        /// </summary>
        public static void Start(Action<FrmMain> body, bool fresh = true)
        {
            if (fresh)
            {
                Settings.Reset();
            }
            else
            {
                Settings.Reload();
            }
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                EventHandler idle = null;
                idle = (sender, e) =>
                {
                    Application.Idle -= idle;
                    FrmMain form = Application.OpenForms.OfType<FrmMain>().First();
                    try
                    {
                        body(form);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    form.Close();
                };
                try
                {
                    Application.Idle += idle;
                    typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    error = ex is TargetInvocationException ? ex.InnerException : ex;
                }
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("the window did not close, a dialog may be waiting");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Members).GetValue(obj);
        }

        public static void Set(object obj, string name, object value)
        {
            obj.GetType().GetField(name, Members).SetValue(obj, value);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, Members).Invoke(obj, args);
        }

        /// <summary>
        /// Clicks a button as a user does, or raises the click of any other control.
        /// </summary>
        public static void Click(FrmMain form, string name)
        {
            Control control = Get<Control>(form, name);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else
            {
                typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next modal window, a dialog or a message box, with result. The returned
        /// list receives the window's message.
        /// </summary>
        public static List<string> Answer(DialogResult result)
        {
            List<string> said = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal != null)
                {
                    timer.Dispose();
                    FieldInfo text = modal.GetType().GetField("msgbox_text", Members);
                    said.Add(text != null ? (string)text.GetValue(modal) : modal.Text);
                    modal.DialogResult = result;
                }
            };
            timer.Start();
            return said;
        }

        /// <summary>
        /// Opens folder through the open button and its folder dialog.
        /// </summary>
        public static void OpenFolder(FrmMain form, string folder)
        {
            Set(form, "initialDirOpen", folder);
            Answer(DialogResult.OK);
            Click(form, "btnOpenFolder");
        }

        /// <summary>
        /// Clicks Start, answers the replace question if one is given and waits until the batch
        /// is done.
        /// </summary>
        public static void Convert(FrmMain form, DialogResult? answer = null)
        {
            if (answer.HasValue)
            {
                Answer(answer.Value);
            }
            Click(form, "btnResize");
            Wait(form);
        }

        /// <summary>
        /// Waits until a started batch is done.
        /// </summary>
        public static void Wait(FrmMain form)
        {
            BackgroundWorker worker = Get<BackgroundWorker>(form, "backgroundWorker");
            // RunWorkerCompleted disables Cancel again once the batch is over
            while (worker.IsBusy || Get<Button>(form, "btnCancel").Enabled)
            {
                Application.DoEvents();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Makes a new folder with images named like "photo.png:400x300".
        /// </summary>
        public static string Images(params string[] specs)
        {
            string folder = Path.Combine(Path.GetTempPath(), "PictureConverter.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            foreach (string spec in specs)
            {
                string[] parts = spec.Split(':', 'x');
                using (Bitmap bitmap = new Bitmap(int.Parse(parts[1]), int.Parse(parts[2])))
                {
                    using (Graphics graph = Graphics.FromImage(bitmap))
                    {
                        graph.Clear(Color.SteelBlue);
                        graph.FillEllipse(Brushes.Orange, 0, 0, bitmap.Width / 2, bitmap.Height / 2);
                    }
                    bitmap.Save(Path.Combine(folder, parts[0]), Format(parts[0]));
                }
            }
            return folder;
        }

        public static ImageFormat Format(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLower())
            {
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".png": return ImageFormat.Png;
                case ".gif": return ImageFormat.Gif;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// "W x H" of an image file, read without keeping it open.
        /// </summary>
        public static string SizeOf(string path)
        {
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
            {
                return image.Width + " x " + image.Height;
            }
        }
    }
}
