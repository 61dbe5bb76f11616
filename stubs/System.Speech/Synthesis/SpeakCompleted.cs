// Part of the System.Speech stand-in for Mono (see SpeechSynthesizer.cs): the state and the completion event's data.
using System.ComponentModel;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking
    }

    // Cancelled is set when SpeakAsyncCancelAll stopped the utterance; Error when espeak-ng failed.
    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(Exception error, bool cancelled)
            : base(error, cancelled, null)
        {
        }
    }
}
