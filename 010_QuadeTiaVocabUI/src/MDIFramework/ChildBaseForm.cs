/*
 * Gives each MDI child form one way to send requests to the parent window. Each protected helper
 * builds a Child2ParentEventArgs that names this form as sender and carries a target window, an
 * InterFormCommands value, a type tag and a payload, then raises commonChild2ParentCallBack. The
 * form's own Load and FormClosed handlers report load state true and false, so the parent learns
 * when a child opens and closes. The parent must subscribe to the event before these helpers run,
 * and the form's Name must parse as a WindowNames member.
 */
using System.Windows.Forms;
using System;

namespace QuadeTia.Vocab.UI.MDIFramework
{
    public partial class ChildBaseForm : Form
    {
        /// <summary>
        /// This is the only channel to the parent. It is raised directly without a null check, so
        /// with no subscriber every helper except the load-state one throws NullReferenceException.
        /// </summary>
        public event EventHandler<Child2ParentEventArgs> commonChild2ParentCallBack;
        protected ChildBaseForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sends CHILD_LOAD_STATE_NOTIFICATION to MainForm with the bool as text, such as "True" or
        /// "False". Any failure, including a Name that is not a WindowNames member or a missing
        /// subscriber, is swallowed, so opening or closing the form never fails because of this
        /// notice.
        /// </summary>
        private void notifyParentAboutLoaded(bool loadState)
        {
			try {
				Child2ParentEventArgs eventArgs = new Child2ParentEventArgs(
															 (WindowNames)System.Enum.Parse(typeof(WindowNames), this.Name),
															 WindowNames.MainForm,
															 InterFormCommands.CHILD_LOAD_STATE_NOTIFICATION,
															 "bool",
															 loadState.ToString(),
															 false);
				commonChild2ParentCallBack(this, eventArgs); } catch  { }
		}
		protected void SetProgressValue(int progressValue)
		{
			Child2ParentEventArgs eventArgs = new Child2ParentEventArgs(
															(WindowNames)System.Enum.Parse(typeof(WindowNames), this.Name),
															WindowNames.MainForm,
															InterFormCommands.SET_PROGRESS,
															"string",
															progressValue,
															false);
			commonChild2ParentCallBack(this, eventArgs);
		}

		protected void statusMessageInParent(string message4Status)
        {
            Child2ParentEventArgs eventArgs = new Child2ParentEventArgs(
                                                                (WindowNames)System.Enum.Parse(typeof(WindowNames), this.Name),
                                                                WindowNames.MainForm,
                                                                InterFormCommands.SET_STATUS_MSG,
                                                                "string",
                                                                message4Status,
                                                                false);
            commonChild2ParentCallBack(this, eventArgs);
        }

        /// <summary>
        /// Addresses the event to the sibling rather than MainForm and also carries the sibling's
        /// name as payload. The event is raised before Close, so the parent handles the switch
        /// while this form still exists.
        /// </summary>
        protected void activateSibling(WindowNames siblingName, bool unloadMe)
        {
            Child2ParentEventArgs eventArgs = new Child2ParentEventArgs(
                                                                (WindowNames)System.Enum.Parse(typeof(WindowNames), this.Name),
                                                                siblingName,
                                                                InterFormCommands.ACTIVATE_SIBLING,
                                                                "",
                                                                siblingName.ToString(),
                                                                false);
            commonChild2ParentCallBack(this, eventArgs);
            if (unloadMe)
                Close();
        }

        public void callFromParent()
        {

        }
        /// <summary>
        /// Reports the load first, then maximizes the child inside its MDI parent.
        /// </summary>
        private void MotherForm_Load(object sender, EventArgs e)
        {
            notifyParentAboutLoaded(true);
            this.WindowState = FormWindowState.Maximized;
        }

        private void MotherForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            notifyParentAboutLoaded(false);
        }

        /// <summary>
        /// Import and export carry no type tag or payload, so the command value alone tells
        /// MainForm what to do.
        /// </summary>
        protected void ImportDictionaryFromExcel()
        {
            Child2ParentEventArgs eventArgs = new Child2ParentEventArgs(
                                                                (WindowNames)System.Enum.Parse(typeof(WindowNames), this.Name),
                                                                WindowNames.MainForm,
                                                                InterFormCommands.ImportFromExcel,
                                                                null,
                                                                null,
                                                              false);
            commonChild2ParentCallBack(this, eventArgs);
        }

        protected void ExportDictionaryToExcel()
        {
            Child2ParentEventArgs eventArgs = new Child2ParentEventArgs(
                                                                (WindowNames)System.Enum.Parse(typeof(WindowNames), this.Name),
                                                                WindowNames.MainForm,
                                                                InterFormCommands.ExportToExcel,
                                                                null,
                                                                null,
                                                              false);
            commonChild2ParentCallBack(this, eventArgs);
        }
    }
}
