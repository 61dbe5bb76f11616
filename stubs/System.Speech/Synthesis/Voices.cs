// Part of the System.Speech stand-in for Mono (see SpeechSynthesizer.cs): an espeak-ng voice.
namespace System.Speech.Synthesis
{
    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class VoiceInfo
    {
        internal VoiceInfo(string name, string identifier)
        {
            Name = name;
            Identifier = identifier;
        }

        // espeak-ng's VoiceName, e.g. English_(America).
        public string Name { get; private set; }

        // espeak-ng's voice file, e.g. gmw/en-US, given to its -v option.
        internal string Identifier { get; private set; }
    }
}
