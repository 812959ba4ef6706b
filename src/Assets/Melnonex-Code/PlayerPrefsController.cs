using UnityEngine;

public class PlayerPrefsController : MonoBehaviour
{
    #region costanti del nome delle chiavi

    const string VOLUME_KEY = "GameVolume";
    const string LANGUAGE_KEY = "Language";
    const string MAIUSCOLETTO_KEY = "Maiuscoletto";
    const string BACKGROUND_KEY = "Sfondo";

    #endregion

    #region Metodi di cancellazione

    // Elimina tutte le Playerpreferences dell'utente locale sulla macchina host
    public static void DeleteAllPrefs()
    {
        // Every key is removed, not just the four defined here, and the change is written to disk
        // at once.
        PlayerPrefs.DeleteAll();

        PlayerPrefs.Save();
    }

    #endregion

    

    #region Metodi di controllo
    public static bool HasBackgroundPref()
    {
        return PlayerPrefs.HasKey(BACKGROUND_KEY);
    }
    #endregion

    

    #region Salvataggio di dati su disco dalle Preferences
    // Salva i dati presi dalle playerpreferences nel file sul disco, normalmente non serve chiamarlo
    // perchè lo fa automaticamente unity quando si esce dal gioco, e quando si passa ad un'altra scena ecc. Viene chiamato
    // da GestioneImpostazioni
    public static void SavePrefsToDisk()
    {
        PlayerPrefs.Save();
    }

	#endregion

	#region Gestione volume audio
	// Impostazione e recupero del volume solo per suono di background
	public static float GetVolumePref()
    {
        // When nothing has been saved the volume is 0.5.
        return PlayerPrefs.GetFloat(VOLUME_KEY, 0.5f);
    }

    public static void SetVolumePref(float volume)
    {
        // Out-of-range values are clamped, e.g. 1.3 is stored as 1.
        volume = Mathf.Clamp(volume, 0, 1);
        PlayerPrefs.SetFloat(VOLUME_KEY, volume);
    }

	#endregion

	#region Gestione maiuscoletto

	// Impostazione e recupero se l'utente ha impostato il maiuscoletto
	public static bool GetMaiuscolettoPref()
    {
        // Any non-zero stored value reads as true.
        if (PlayerPrefs.GetInt(MAIUSCOLETTO_KEY, 0) == 0)   // false
            return false;
        else
            return true;                                    // true     
    }
    public static void SetMaiuscolettoPref(bool maiuscoletto)
    {
        if (maiuscoletto)
            PlayerPrefs.SetInt(MAIUSCOLETTO_KEY, 1);
        else
            PlayerPrefs.SetInt(MAIUSCOLETTO_KEY, 0);
    }

    #endregion

    #region Impostazione e restituzione sfondo
    public static string GetSfondoPref()
	{
       // A missing key gives an empty string here; HasBackgroundPref tells that case apart from a
       // saved value.
       return PlayerPrefs.GetString(BACKGROUND_KEY).Trim();
	}
	public static void SetSfondoPref(string sfondoID)
	{
        // The name is trimmed on both set and get, so surrounding spaces never affect comparisons.
        // A null name makes Trim throw.
        PlayerPrefs.SetString(BACKGROUND_KEY, sfondoID.Trim());
    }
	#endregion
}
