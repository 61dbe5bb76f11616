namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{
    /// <summary>
    /// A task the client script carries out after the server answers. ToString gives the task's
    /// JSON packet, {"Name":&lt;task kind&gt;,"Value":&lt;data&gt;}.
    /// </summary>
    public interface IAfterServerResponseTask
    {
        string ToString();
    }
}
