/*
 * Describes tasks that act on a page element found by a jQuery selector. Each ToString serializes
 * the selection type name and the selector into a second JSON document. That document becomes the
 * string Value of the outer name/value pair, so the receiver must parse Value a second time.
 * HideElementTask reuses the selector, the selection type and the packet, and changes only the
 * outer Name.
 */
using System.Runtime.Serialization;
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{

    public class UpdateHtmlOfAnElementTask: IAfterServerResponseTask
    {
        /// <summary>
        /// The selection type defaults to Closest unless the caller sets JQuerySelectionType after
        /// construction, and HideElementTask inherits the same default.
        /// </summary>
        public UpdateHtmlOfAnElementTask(string jquerySelectorOfTheElement)
        {
            JQuerySelectorOfTheElement = jquerySelectorOfTheElement;
            //default
            
            JQuerySelectionType = JQuerySelectionTypes.Closest;
        }

        public JQuerySelectionTypes JQuerySelectionType { get; set; }

        public string JQuerySelectorOfTheElement { get; private set; }

        public override string ToString()
        {
            // The enum is sent as its member name, so Closest is written as the text "Closest".
            var dataSet = new DataPacket
                              {
                                  SelectionType = JQuerySelectionType.ToString(),
                                  Selector = JQuerySelectorOfTheElement
                              };

            var dataPacket = new SimpleNameValuePair { Name = "UpdateHtmlOfAnElementTask", Value = dataSet.JSONSerialize() };
            return Utils.JSONSerialize(dataPacket);
        }

        [DataContract]
        protected class DataPacket
        {
            [DataMember]
            public string SelectionType { get; set;}

            [DataMember]
            public string Selector { get; set; }
        }
    }

    /// <summary>
    /// Only the outer task name differs from the base class. SmartDeleteControl creates one with
    /// selector "tr" as its default after-delete task.
    /// </summary>
    public class HideElementTask: UpdateHtmlOfAnElementTask{
        public HideElementTask(string jquerySelectorOfTheElement): base(jquerySelectorOfTheElement)
        {
        }

        public override string ToString()
        {
            var dataSet = new DataPacket
                              {
                                  SelectionType = JQuerySelectionType.ToString(),
                                  Selector = JQuerySelectorOfTheElement
                              };

            var dataPacket = new SimpleNameValuePair { Name = "HideElementTask", Value = dataSet.JSONSerialize() };
            return Utils.JSONSerialize(dataPacket);
        }
    }
}
