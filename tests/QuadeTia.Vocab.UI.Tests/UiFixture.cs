// Shared fixture for the tests of the Vocabulary Builder's windows (part 010), run under Mono and Xvfb.
//
// Use: put a test class in the "UI" collection and take the fixture in its constructor:
//     [Collection(UiCollection.Name)]
//     public class MyTests { readonly UiFixture ui; public MyTests(UiFixture ui) { this.ui = ui; } ... }
// - The fixture's static constructor points XDG_CONFIG_HOME (data folder, database), XDG_DATA_HOME (Mono keeps
//   user settings there) and SPEECH_WAV_DIR (speech goes to .wav files) at a fresh temporary folder (Mono's file
//   dialogs save their state there too), before the program's constants or settings are first touched. Touch them
//   only after the fixture exists.
// - It starts the real main window once (Application.Run on its own STA thread; its first start creates the
//   database) and keeps it open for every test in the collection. The collection's tests never run in parallel.
// - ui.Main is the main window; ui.Ui(() => ...) runs code on the window thread and returns its result;
//   ui.Post(() => ...) starts something that opens a modal dialog (a click), without waiting for it.
// - ui.Open(WindowNames.X) clicks the main window's toolbar button and returns the loaded child window;
//   ui.CloseChildren() closes them all, so a test starts from the main window alone.
// - UiFixture.Find<T>(root, name) finds a control by name (Controls.Find), UiFixture.Item(root, name) a
//   toolbar item (ToolStripItems are not controls); call both inside ui.Ui.
// - ui.WaitForForm<T>() waits for a form to open; ui.CloseMessageBox() waits for the next message box,
//   closes it and returns its text; ui.AnswerFileDialog(path) fills in and confirms an open/save dialog.
//   Mono draws these dialogs itself, so the last two read Mono's fields by reflection. These three and Until
//   wait on the test thread: call them outside ui.Ui, after ui.Post.
// - ui.SetWords(...) replaces the whole dictionary with the given words (meaning = "meaning of " + word).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuadeTia.Vocab.App_Services;
using QuadeTia.Vocab.Tiers_Hub;
using QuadeTia.Vocab.UI.MDIFramework;
using QuadeTia.Vocab.UI.Views;
using Xunit;

namespace QuadeTia.Vocab.UI.Tests
{
    [CollectionDefinition(Name)]
    public class UiCollection : ICollectionFixture<UiFixture>
    {
        public const string Name = "UI";
    }

    public class UiFixture : IDisposable
    {
        public static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "vocab-ui-tests-" + Guid.NewGuid().ToString("N"));
        private const int Timeout = 20000;
        private readonly Thread _uiThread;

        static UiFixture()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(TempRoot, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(TempRoot, "data"));
            // Mono's file dialogs keep their state in ~/.mono/mwf_config, a path Mono reads once.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig+MWFConfigInstance")
                .GetField("full_file_name", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.Combine(TempRoot, "mwf_config"));
            Environment.SetEnvironmentVariable("SPEECH_WAV_DIR", Directory.CreateDirectory(Path.Combine(TempRoot, "wav")).FullName);
        }

        public UiFixture()
        {
            var shown = new ManualResetEventSlim();
            Exception failure = null;
            _uiThread = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    Main = new MainForm();
                    Main.Shown += (sender, e) => shown.Set();
                    Application.Run(Main);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    shown.Set();
                }
            }) { IsBackground = true, Name = "UI" };
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();
            if (!shown.Wait(60000) || failure != null)
                throw new InvalidOperationException("The main window did not open.", failure);
        }

        public MainForm Main { get; private set; }

        public T Ui<T>(Func<T> func)
        {
            return (T)Main.Invoke(func);
        }

        public void Ui(Action action)
        {
            Main.Invoke(action);
        }

        public void Post(Action action)
        {
            Main.BeginInvoke(action);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static ToolStripItem Item(Control root, string name)
        {
            return root.Controls.Find(name, true).OfType<ToolStripItem>()
                .Concat(allControls(root).OfType<ToolStrip>().SelectMany(aStrip => aStrip.Items.Find(name, true)))
                .First();
        }

        private static IEnumerable<Control> allControls(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(aChild => new[] { aChild }.Concat(allControls(aChild)));
        }

        /// <summary>Waits until condition (run on the window thread) is true.</summary>
        public void Until(Func<bool> condition, string what)
        {
            var end = DateTime.Now.AddMilliseconds(Timeout);
            while (!Ui(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        public T WaitForForm<T>(Func<T, bool> match = null) where T : Form
        {
            T found = null;
            Until(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault(aForm => aForm.Visible && (match == null || match(aForm)))) != null, typeof(T).Name);
            return found;
        }

        /// <summary>Waits for the next message box, closes it and returns its text.</summary>
        public string CloseMessageBox()
        {
            var box = WaitForForm<Form>(aForm => aForm.GetType().Name == "MessageBoxForm");
            return Ui(() =>
            {
                var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
                return text;
            });
        }

        /// <summary>Waits for an open or save file dialog, types the path into it and confirms it.</summary>
        public void AnswerFileDialog(string path)
        {
            var form = WaitForForm<Form>(aForm => aForm.GetType().Name == "DialogForm" && owner(aForm) is FileDialog);
            Ui(() =>
            {
                var dialog = owner(form);
                var fields = BindingFlags.Instance | BindingFlags.NonPublic;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", fields).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", fields).GetValue(dialog)).PerformClick();
            });
        }

        private static object owner(Form dialogForm)
        {
            var field = dialogForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : field.GetValue(dialogForm);
        }

        /// <summary>Opens a child window with the main window's toolbar button and waits until it is loaded.</summary>
        public ChildBaseForm Open(WindowNames name)
        {
            Ui(() => Item(Main, "toolStripButton" + name).PerformClick());
            ChildBaseForm child = null;
            Until(() => (child = Main.MdiChildren.OfType<ChildBaseForm>().FirstOrDefault(aForm => aForm.Name == name.ToString() && aForm.Visible)) != null, name.ToString());
            return child;
        }

        public void CloseChildren()
        {
            Ui(() =>
            {
                foreach (var aForm in Application.OpenForms.Cast<Form>().Concat(Main.MdiChildren).Where(aForm => aForm != Main).Distinct().ToList())
                    aForm.Close();
            });
        }

        public void SetWords(params string[] words)
        {
            using (var service = (WordDictionaryService)CommonServiceLocator.GetDictionaryService())
            {
                Assert.True(service.DeleteAllWords().Success);
                foreach (var aWord in words)
                    Assert.True(service.InsertNewWord(aWord, "noun", "meaning of " + aWord, "An example of " + aWord + ".").Success);
            }
        }

        public void Dispose()
        {
            try
            {
                Ui(() => Main.Close());
            }
            catch
            {
            }
            _uiThread.Join(5000);
            try
            {
                Directory.Delete(TempRoot, true);
            }
            catch
            {
            }
        }
    }
}
