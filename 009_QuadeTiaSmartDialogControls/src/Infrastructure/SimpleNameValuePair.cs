/*
 * Data contract for the {Name, Value} JSON that each task's ToString emits.
 */
using System.Runtime.Serialization;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    
    [DataContract]
    internal class SimpleNameValuePair
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
