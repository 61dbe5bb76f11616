/*
 * Holds two enums; WindowNames values are what IMDIObservable.LoadWindow takes to choose the
 * window to load.
 */
namespace QuadeTia.Vocab.UI.MDIFramework
{
    public enum InterFormCommands
    {
        SET_STATUS_MSG,
        PROGRESS_ANIMATION,
        SET_PROGRESS,
        ACTIVATE_SIBLING,
        PASS_2_SIBLING,
        CHILD_LOAD_STATE_NOTIFICATION,
        ExportToExcel,
        ImportFromExcel
    }
    public enum WindowNames
    {
        MainForm,
        GettingStarted,
        Memorizer,
        ProgressHistory,
        Practice,
        SearchWindow
    }
}
