// Stand-in della sintesi vocale di Windows (SpeechLib, SAPI): non c'è un dispositivo audio, il testo detto si stampa in una riga.
using System;

namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags { SVSFlagsAsync = 1, SVSFPurgeBeforeSpeak = 2 }

    public class SpObjectToken { }

    public interface SpVoice
    {
        int Rate { get; set; }
        SpObjectToken Voice { get; set; }
        int Speak(string Text, SpeechVoiceSpeakFlags Flags);
        void Pause();
        void Resume();
    }

    public class SpVoiceClass : SpVoice
    {
        public int Rate { get; set; }
        public SpObjectToken Voice { get; set; }

        // una purga con testo vuoto ferma la voce e non dice nulla
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            if (!string.IsNullOrEmpty(Text)) Console.WriteLine("[voce] " + Text.Replace('\n', ' ').Trim());
            return 0;
        }

        public void Pause() { }
        public void Resume() { }
    }
}
