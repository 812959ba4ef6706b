/*
 * Static wrapper around one shared SpeechLib voice. CreaVoce must run first, since every other
 * method uses the voice it creates; Parla queues speech asynchronously and returns at once.
 */
using SpeechLib;

public class SintesiVocale {
	// variabili
	static SpVoice  MiaVoce;
	// funzioni
	public static void CreaVoce() {
		MiaVoce = new SpVoiceClass();
		MiaVoce.Rate = -1;
	}
	public static void Parla(string TestoDaRiprodurre)  { MiaVoce.Speak(TestoDaRiprodurre, SpeechVoiceSpeakFlags.SVSFlagsAsync); }
	public static void SelezionaVoce(SpObjectToken QualeVoce)  { MiaVoce.Voice=QualeVoce; }
	public static void ImpostaVelocita(int Velocita) { MiaVoce.Rate=Velocita; }
	public static void Pausa() { MiaVoce.Pause(); }
	public static void Riprendi() { MiaVoce.Resume(); }
	/// <summary>
	/// Speaking an empty string with the purge flag drops queued speech; any exception is ignored.
	/// </summary>
	public static void InterrompiRiproduzione()  { try {MiaVoce.Speak("", SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak); } catch { } }
}
