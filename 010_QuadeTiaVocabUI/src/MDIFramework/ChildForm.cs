namespace QuadeTia.Vocab.UI.MDIFramework
{
    using System.Windows.Forms;

    /// <summary>
    /// The child form class which hosts child windows throughout the program and allow them to be enumerated and organized.
    /// </summary>
    public class ChildForm
    {
        public ChildForm(IMDIObservable xSender, WindowNames xChildrenName, ToolStripItem xCallerButton)
        {
            // The form starts as not loaded; ChildWindow stays unset until the window is created.
            this.IsLoaded = false;
            this.WindowName = xChildrenName;
            this.CallerButton = xCallerButton;
            // Each click asks the observer to load this window; the button must not be null or
            // this line throws.
            this.CallerButton.Click += (sender, e) => xSender.LoadWindow(this.WindowName, true);
        }

        public bool IsLoaded { get; set; }

        public ChildBaseForm ChildWindow { get; set; }

        public WindowNames WindowName { get; private set; }

        public ToolStripItem CallerButton { get; private set; }
    }
}
