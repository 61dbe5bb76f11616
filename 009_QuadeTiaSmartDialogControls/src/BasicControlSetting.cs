/*
 * Holds the text, title, styling, image, post data and after-response task for an invoker control.
 */
using System.Collections.Generic;
using QuadeTia.SmartDialogControls.AfterServerResponseTasks;
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls
{
    public class BasicControlSetting
    {
        /// <summary>
        /// The defaults are a BigButton invoker and a DoNothingTask. ControlText can be set only
        /// here.
        /// </summary>
        public BasicControlSetting(string controlText)
        {
            AfterServerResponseTask = new DoNothingTask();
            InvokerControl = InvokerControlTypes.BigButton;
            ControlText = controlText;
        }

        public InvokerControlTypes InvokerControl { get; set; }
        
        public string ControlText { get; private set; }

        public string ControlTitle { get; set; }

        public string TextCSSStyle { get; set; }

        public string ControlCSSClassName { get; set; }

        public ImageInfo ControlImage { get; set; }

        public IAfterServerResponseTask AfterServerResponseTask { get; set; }

        public Dictionary<string, object> PostData { get; set; } 
    }
}
