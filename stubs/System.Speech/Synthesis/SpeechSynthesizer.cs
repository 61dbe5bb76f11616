// A stand-in for System.Speech (the .NET Framework speech library, which Mono does not have) for
// running this program under Mono. It holds only the members the program calls and hands the work to
// Debian's espeak-ng: the voices are espeak-ng's voices for the culture asked (espeak-ng --voices=LANG),
// each utterance is one espeak-ng process (SSML through its -m mode), spoken in the background.
// Where the environment variable SPEECH_WAV_DIR names a folder, each utterance is written there as a
// .wav file (espeak-ng -w) instead of being played, so a run on a machine without sound can be checked.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        private const string WavDirVariable = "SPEECH_WAV_DIR";

        private static readonly Lazy<List<VoiceInfo>> AllVoices = new Lazy<List<VoiceInfo>>(() => Espeak.Voices(""));
        private static readonly Dictionary<string, bool> UsableVoices = new Dictionary<string, bool>();
        private static int _wavCount;

        private readonly object _gate = new object();
        private readonly Queue<Utterance> _queue = new Queue<Utterance>();
        private Utterance _current;
        private Process _process;
        private Thread _worker;
        private VoiceInfo _voice;
        private int _rate;
        private int _volume = 100;
        private volatile bool _disposed;

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        // -10 (slowest) to 10 (fastest); 0 is espeak-ng's usual 175 words per minute.
        public int Rate
        {
            get { return _rate; }
            set
            {
                if (value < -10 || value > 10) throw new ArgumentOutOfRangeException(nameof(value), "Rate must be from -10 to 10.");
                _rate = value;
            }
        }

        // 0 to 100; 100 is espeak-ng's usual amplitude.
        public int Volume
        {
            get { return _volume; }
            set
            {
                if (value < 0 || value > 100) throw new ArgumentOutOfRangeException(nameof(value), "Volume must be from 0 to 100.");
                _volume = value;
            }
        }

        public SynthesizerState State
        {
            get { lock (_gate) return _current != null || _queue.Count > 0 ? SynthesizerState.Speaking : SynthesizerState.Ready; }
        }

        // The invariant culture (a C locale) gets espeak-ng's own default language, English.
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices(CultureInfo culture)
        {
            string language = string.IsNullOrEmpty(culture.Name) ? "en" : culture.Name;
            return Espeak.Voices(language).Select(aVoice => new InstalledVoice(aVoice)).ToList().AsReadOnly();
        }

        // Refuses a name espeak-ng has no voice for, or whose voice espeak-ng cannot load (an MBROLA
        // voice without its MBROLA data, say).
        public void SelectVoice(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            VoiceInfo voice = AllVoices.Value.FirstOrDefault(aVoice => aVoice.Name == name);
            if (voice == null || !IsUsable(voice))
                throw new ArgumentException("Cannot set voice: espeak-ng has no usable voice named '" + name + "'.", nameof(name));
            lock (_gate) _voice = voice;
        }

        public void SpeakAsync(string textToSpeak)
        {
            Enqueue(textToSpeak, false);
        }

        public void SpeakSsmlAsync(string textToSpeak)
        {
            Enqueue(textToSpeak, true);
        }

        // Stops the utterance being spoken and drops those waiting; each one's SpeakCompleted has Cancelled set.
        public void SpeakAsyncCancelAll()
        {
            List<Utterance> dropped;
            lock (_gate)
            {
                dropped = _queue.ToList();
                _queue.Clear();
                if (_current != null)
                {
                    _current.Cancelled = true;
                    try { _process?.Kill(); }
                    catch { } // the process has just ended by itself
                }
            }
            foreach (Utterance aUtterance in dropped)
            {
                aUtterance.Cancelled = true;
                Complete(aUtterance, null);
            }
        }

        // Stops speaking and drops what waits, without raising SpeakCompleted any more.
        public void Dispose()
        {
            _disposed = true;
            SpeakAsyncCancelAll();
        }

        private static bool IsUsable(VoiceInfo voice)
        {
            lock (UsableVoices)
            {
                bool usable;
                if (!UsableVoices.TryGetValue(voice.Identifier, out usable))
                {
                    string output;
                    UsableVoices[voice.Identifier] = usable = Espeak.Run("-q -v " + voice.Identifier + " --stdin", out output) == 0;
                }
                return usable;
            }
        }

        private void Enqueue(string text, bool ssml)
        {
            if (text == null) throw new ArgumentNullException("textToSpeak");
            lock (_gate)
            {
                // Rate -10..10 maps onto espeak-ng's 80..450 words per minute, 0 onto 175.
                int wordsPerMinute = _rate < 0 ? 175 + _rate * 95 / 10 : 175 + _rate * 275 / 10;
                string arguments = (ssml ? "-m " : "") + (_voice != null ? "-v " + _voice.Identifier + " " : "")
                    + "-a " + _volume + " -s " + wordsPerMinute;
                // The completion is raised on the caller's synchronization context (the UI thread in a form).
                _queue.Enqueue(new Utterance { Text = text, Arguments = arguments, Operation = AsyncOperationManager.CreateOperation(null) });
                if (_worker == null)
                {
                    _worker = new Thread(SpeakQueue) { IsBackground = true, Name = "espeak-ng" };
                    _worker.Start();
                }
            }
        }

        private void SpeakQueue()
        {
            while (true)
            {
                Utterance utterance;
                lock (_gate)
                {
                    if (_queue.Count == 0)
                    {
                        _worker = null;
                        return;
                    }
                    utterance = _current = _queue.Dequeue();
                }
                Exception error = null;
                try { Speak(utterance); }
                catch (Exception ex) { error = ex; }
                lock (_gate) _current = null;
                Complete(utterance, utterance.Cancelled ? null : error);
            }
        }

        private void Speak(Utterance utterance)
        {
            string arguments = utterance.Arguments;
            string wavDir = Environment.GetEnvironmentVariable(WavDirVariable), wavFile = null;
            if (!string.IsNullOrEmpty(wavDir))
            {
                wavFile = Path.Combine(wavDir, string.Format("speech-{0:yyyyMMdd-HHmmss-fff}-{1}.wav", DateTime.Now, Interlocked.Increment(ref _wavCount)));
                arguments += " -w \"" + wavFile + "\"";
            }
            Process process;
            lock (_gate)
            {
                if (utterance.Cancelled) return;
                process = _process = Espeak.Start(arguments + " --stdin");
            }
            using (process)
            {
                try { Espeak.Write(process, utterance.Text); }
                catch (IOException) when (utterance.Cancelled) { }
                process.WaitForExit();
                lock (_gate) _process = null;
                // A cancelled utterance leaves no half-written .wav behind.
                if (utterance.Cancelled && wavFile != null) File.Delete(wavFile);
                if (!utterance.Cancelled && process.ExitCode != 0)
                    throw new InvalidOperationException("espeak-ng ended with exit code " + process.ExitCode + ".");
            }
        }

        private void Complete(Utterance utterance, Exception error)
        {
            if (_disposed)
            {
                utterance.Operation.OperationCompleted();
                return;
            }
            var args = new SpeakCompletedEventArgs(error, utterance.Cancelled);
            utterance.Operation.PostOperationCompleted(aState => SpeakCompleted?.Invoke(this, (SpeakCompletedEventArgs)aState), args);
        }

        private class Utterance
        {
            public string Text;
            public string Arguments;
            public AsyncOperation Operation;
            public volatile bool Cancelled;
        }
    }

    // Runs Debian's espeak-ng.
    internal static class Espeak
    {
        internal static Process Start(string arguments)
        {
            return Process.Start(new ProcessStartInfo("espeak-ng", arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            });
        }

        // Text goes in through standard input as UTF-8, so no text is taken for an option.
        internal static void Write(Process process, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            process.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
            process.StandardInput.Close();
        }

        // Runs espeak-ng to its end with nothing on standard input; gives its exit code and output.
        internal static int Run(string arguments, out string output)
        {
            var info = new ProcessStartInfo("espeak-ng", arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                process.ErrorDataReceived += (sender, e) => { };
                process.BeginErrorReadLine();
                process.StandardInput.Close();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        // The voices of `espeak-ng --voices=LANG` (all voices for an empty language). Its columns are
        // Pty, Language, Age/Gender, VoiceName, File and Other Languages; variants only modify a voice.
        internal static List<VoiceInfo> Voices(string language)
        {
            string output;
            Run("--voices=" + language, out output);
            var voices = new List<VoiceInfo>();
            foreach (string aLine in output.Split('\n').Skip(1))
            {
                string[] fields = aLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length >= 5 && fields[1] != "variant")
                    voices.Add(new VoiceInfo(fields[3], fields[4]));
            }
            return voices;
        }
    }
}
