/*
 * Bundles one command sent between windows as event data: the child window that sent it, the
 * window that should receive it, the command, a key and value, and a flag about activating the
 * sibling. The single constructor fixes all values, and the private setters keep outside code from
 * changing them afterwards.
 */
namespace QuadeTia.Vocab.UI.MDIFramework
{
    using System;

    /// <summary>
    /// Implements the <see cref="EventArgs" /> class. Used to event pass data to Parent form.
    /// </summary>
    /// <seealso cref="EventArgs" />
    public class Child2ParentEventArgs : EventArgs
    {
        public WindowNames CommandingChildName { get; private set; }

        public WindowNames CommandRecipientName { get; private set; }

        public InterFormCommands CommandName { get; private set; }

        private string CommandKey { get; set; }

        public object CommandValue { get; private set; }

        public bool ActivateSibling { get; private set; }

        /// <summary>
        /// Stores each argument unchanged, with no null or range checks, so CommandValue may be
        /// null and the sender and recipient may name the same window.
        /// </summary>
        public Child2ParentEventArgs(
            WindowNames xCommandingChildName,
            WindowNames xCommandRecipientName,
            InterFormCommands xCommandName,
            string xCommandKey,
            object xCommandValue,
            bool xActivateSibling
            )
        {
            this.CommandingChildName = xCommandingChildName;
            this.CommandRecipientName = xCommandRecipientName;
            this.CommandName = xCommandName;
            this.CommandKey = xCommandKey;
            this.CommandValue = xCommandValue;
            this.ActivateSibling = xActivateSibling;
        }
    }
}
