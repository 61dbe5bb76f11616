/*
 * Declares a single call that loads a named window, optionally activating it.
 */
namespace QuadeTia.Vocab.UI.MDIFramework
{
    public interface IMDIObservable
    {
        void LoadWindow(WindowNames formName, bool shouldActivate);
    }
}
