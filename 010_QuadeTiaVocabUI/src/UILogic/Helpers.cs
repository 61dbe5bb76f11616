using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Speech.Synthesis;

namespace QuadeTia.Vocab.UI.UILogic
{
    /// <summary>
    /// A collection of methods that are used in various places of the program.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// The get voice names method used to get a number of voices from the currently installed ones further specify the
        /// #of voices .
        /// </summary>
        /// <param name="synthesizer">
        /// The synthesizer.
        /// </param>
        /// <returns>
        /// The installed voices .
        /// </returns>
        public static string[] GetVoiceNames(SpeechSynthesizer synthesizer)
        {
            // Only voices for the current UI culture are listed, so the settings lists are pruned
            // against this culture's voices alone.
            var aAllVoices = synthesizer.GetInstalledVoices(CultureInfo.CurrentUICulture).Select(aE => aE.VoiceInfo.Name).ToArray();
            // Settings keep voice names as comma-separated text; empty entries from an empty
            // string or trailing commas are dropped.
            var aIgnoringVoices = Properties.Settings.Default.ignoringVoices.Trim().Split(',');
            var ignoringVoices = aIgnoringVoices.Where(aVal => string.IsNullOrEmpty(aVal) == false).ToList();

            var aTestedVoices = Properties.Settings.Default.testedVoices.Trim().Split(',');
            var testedVoices = aTestedVoices.Where(aVal => string.IsNullOrEmpty(aVal) == false).ToList();
            var ret = new List<string>();
            foreach (var item in aAllVoices)
            {
                try
                {
                    if (ignoringVoices.Contains(item))
                    {
                        continue;
                    }

                    if (testedVoices.Contains(item))
                    {
                        ret.Add(item);
                    }
                    else
                    {
                        // Needs to be tested.
                        synthesizer.SelectVoice(item);

                        testedVoices.Add(item);
                        ret.Add(item);
                    }
                }
                catch
                {
                    // Add the voice to list, voice is non usable.
                    ignoringVoices.Add(item);
                }
            }

            // Names of voices that are no longer installed are dropped so the saved lists do not
            // keep growing.
            testedVoices.RemoveAll(aVal => !aAllVoices.Contains(aVal));
            ignoringVoices.RemoveAll(aVal => !aAllVoices.Contains(aVal));
            Properties.Settings.Default.ignoringVoices = string.Join(",", ignoringVoices.ToArray());
            Properties.Settings.Default.testedVoices = string.Join(",", testedVoices.ToArray());
            // Saves every call, so a voice is tested only once across runs unless the settings are
            // reset.
            Properties.Settings.Default.Save();
            return ret.ToArray();
        }
    }
}
