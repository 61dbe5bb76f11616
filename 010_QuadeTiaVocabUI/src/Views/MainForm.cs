/*
 * Acts as the MDI parent that opens, tracks and brings forward the child windows, and carries out
 * the commands they send. A ChildForm record per window name ties a window to its toolbar button.
 * LoadWindow either activates the recorded window or creates a new one and subscribes to its
 * commonChild2ParentCallBack. Children then report load and unload through that callback, which
 * updates the record and colours the button. Excel import and export go through one lazily created
 * dictionary service, whose progress and completion events are moved onto the UI thread and which
 * is disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuadeTia.Vocab.DAL;
using QuadeTia.Vocab.Domain.BOs.AppEventArgs;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.SharedResources;
using QuadeTia.Vocab.Tiers_Hub;
using QuadeTia.Vocab.UI.MDIFramework;
using QuadeTia.Vocab.UI.Properties;

namespace QuadeTia.Vocab.UI.Views
{
    /// <summary>
    /// The main window: the MDI parent that hosts every child window, one toolbar button each,
    /// and carries out the commands the children send it.
    /// </summary>
    public partial class MainForm : Form, IMDIObservable
    {
        /// <summary>
        /// Bookkeeping per window name; only the two names added in the constructor have entries,
        /// and every lookup below indexes this dictionary directly.
        /// </summary>
        private readonly Dictionary<WindowNames, ChildForm> _childForms = new Dictionary<WindowNames, ChildForm>();

        /// <summary>
        /// One service runs the Excel import and export, so its worker allows one job at a time.
        /// </summary>
        private IWordDictionaryService _excelDictionaryService;

        public MainForm()
        {
            InitializeComponent();
            // Each record gets this form, its window name and the button whose back colour shows
            // whether the window is loaded.
            _childForms.Add(WindowNames.SearchWindow, new ChildForm(this, WindowNames.SearchWindow, toolStripButtonSearchWindow));
            _childForms.Add(WindowNames.Practice, new ChildForm(this, WindowNames.Practice, toolStripButtonPractice));
        }

        /// <summary>
        /// The steps run in order: settings are rewritten first, then the data folder and database
        /// are set up, and only then is the first window opened.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Mono saves a setting still at its default as an empty value, which reads back as ""
            // (a lost default colour or voice list); set to its own value, each one is saved as it is.
            foreach (var aSettings in new ApplicationSettingsBase[] { Settings.Default, UserChoices.Default, MemorizerUIStates.Default, PracticeTestUIStates.Default })
                foreach (SettingsProperty aProperty in aSettings.Properties)
                    aSettings[aProperty.Name] = aSettings[aProperty.Name];
            // The first start (or a lost database) gets the data folder and a new, empty database.
            if (!Settings.Default.SetupCompleted || !File.Exists(AppConstants.DictionaryDatabaseFilePath))
            {
                // Directory.CreateDirectory does nothing when the folder already exists, so this
                // runs even when only the database file is missing.
                Directory.CreateDirectory(AppConstants.TheAppDataFolderPath);
                if (!File.Exists(AppConstants.DictionaryDatabaseFilePath))
                {
                    var created = DBMManager.CreateDatabase(AppConstants.DictionaryDatabaseFilePath);
                    if (!created.Success)
                    {
                        MessageBox.Show(this, created.Message, "Error creating the database");
                        // Returning here leaves SetupCompleted false, so the next start tries the
                        // setup again, and no first window is opened.
                        return;
                    }
                }
                Settings.Default.SetupCompleted = true;
                Settings.Default.Save();
            }
            // The stored name must match a WindowNames member; Enum.Parse throws on any other
            // non-empty text.
            if (!string.IsNullOrEmpty(Settings.Default.firstLoadingWindow))
                LoadWindow((WindowNames)Enum.Parse(typeof(WindowNames), Settings.Default.firstLoadingWindow), true);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The service exists only if an Excel import or export was started in this session.
            if (_excelDictionaryService != null)
                _excelDictionaryService.Dispose();
        }

        /// <summary>
        /// Creates the window on first use, or brings it forward when it is already loaded.
        /// </summary>
        public void LoadWindow(WindowNames formName, bool shouldActivate)
        {
            var child = _childForms[formName];
            // Both IsLoaded and ChildWindow are kept by the CHILD_LOAD_STATE_NOTIFICATION case, so
            // a window that reported unloading is created anew here.
            if (child.IsLoaded && child.ChildWindow != null)
            {
                if (shouldActivate)
                    child.ChildWindow.Activate();
                return;
            }
            ChildBaseForm window;
            switch (formName)
            {
                case WindowNames.Practice:
                    window = new Practice();
                    break;
                case WindowNames.SearchWindow:
                    window = new SearchWindow();
                    break;
                default:
                    throw new ArgumentException("There is no window named " + formName);
            }
            // The parent and the callback are set before Show, so the window opens inside this
            // form and any command it sends while showing is received.
            window.MdiParent = this;
            window.commonChild2ParentCallBack += child_commonChild2ParentCallBack;
            child.ChildWindow = window;
            window.Show();
        }

        private void child_commonChild2ParentCallBack(object sender, Child2ParentEventArgs e)
        {
            switch (e.CommandName)
            {
                case InterFormCommands.SET_STATUS_MSG:
                    // CommandValue must be a string here and an int for SET_PROGRESS; another type
                    // makes the cast throw.
                    toolStripStatusLabelMessage.Text = (string)e.CommandValue;
                    break;
                case InterFormCommands.SET_PROGRESS:
                    setProgress((int)e.CommandValue);
                    break;
                case InterFormCommands.ACTIVATE_SIBLING:
                    LoadWindow(e.CommandRecipientName, true);
                    break;
                case InterFormCommands.CHILD_LOAD_STATE_NOTIFICATION:
                    var child = _childForms[e.CommandingChildName];
                    // The state arrives as text such as "True" or "False"; on unload the record
                    // drops its window and the button returns to the system colour.
                    child.IsLoaded = bool.Parse((string)e.CommandValue);
                    child.ChildWindow = child.IsLoaded ? (ChildBaseForm)sender : null;
                    child.CallerButton.BackColor = child.IsLoaded ? Settings.Default.LoadedTabColor : SystemColors.Control;
                    break;
                case InterFormCommands.ImportFromExcel:
                    using (var dialog = new OpenFileDialog { Filter = "Excel 97-2003 Workbook (*.xls)|*.xls", Title = "Import the dictionary from Excel" })
                    {
                        // The Async calls return at once; progress and the outcome come back
                        // through the service's events.
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                            getExcelDictionaryService().ImportWordsToDictionaryFromExcelAsync(dialog.FileName);
                    }
                    break;
                case InterFormCommands.ExportToExcel:
                    using (var dialog = new SaveFileDialog { Filter = "Excel 97-2003 Workbook (*.xls)|*.xls", Title = "Export the dictionary to Excel", FileName = "Dictionary.xls" })
                    {
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                            getExcelDictionaryService().ExportDictionaryToExcelAsync(dialog.FileName);
                    }
                    break;
            }
        }

        private void setProgress(int value)
        {
            // Clamps to the bar's range, for example with 0 to 100 a value of 150 shows 100 and -5
            // shows 0, because setting Value outside the range throws.
            toolStripProgressBar.Value = Math.Max(toolStripProgressBar.Minimum, Math.Min(toolStripProgressBar.Maximum, value));
        }

        private IWordDictionaryService getExcelDictionaryService()
        {
            // The service is created and its handlers are attached once, so later jobs reuse it
            // without subscribing twice.
            if (_excelDictionaryService == null)
            {
                _excelDictionaryService = CommonServiceLocator.GetDictionaryService();
                _excelDictionaryService.ExcelProgressChanged += excelDictionaryService_ExcelProgressChanged;
                _excelDictionaryService.ExcelImportExportCompleted += excelDictionaryService_ExcelImportExportCompleted;
            }
            return _excelDictionaryService;
        }

        private void excelDictionaryService_ExcelProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The service may raise this from a worker thread; BeginInvoke queues the same handler
            // on the UI thread, where InvokeRequired is false and the controls are updated.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<ProgressChangedEventArgs>(excelDictionaryService_ExcelProgressChanged), sender, e);
                return;
            }
            setProgress(e.ProgressPercentage);
            if (e.UserState != null)
                toolStripStatusLabelMessage.Text = e.UserState.ToString();
        }

        private void excelDictionaryService_ExcelImportExportCompleted(object sender, ExcelImportExportCompletedEventArg e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<ExcelImportExportCompletedEventArg>(excelDictionaryService_ExcelImportExportCompleted), sender, e);
                return;
            }
            // The bar is reset, and the status line shows the time, the work type and whether it
            // completed or failed.
            setProgress(0);
            toolStripStatusLabelMessage.Text = DateTime.Now + " : " + e.WorkType + (e.Result.Success ? " completed." : " failed.");
            MessageBox.Show(this, e.Result.Message, e.Result.Success ? "Success" : "Failed!");
        }
    }
}
