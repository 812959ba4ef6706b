using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class GestioneImpostazioni : MonoBehaviour
{
    // slider per impostare il volume
    [Header("Volume Audio")]
    [Tooltip("L'oggetto slider con cui si setta il volume")]
    [SerializeField] private Slider volumeSlider;

    // dropdown menu per impostare gli sfondi a disposizione
    [Header("Sfondi")]
    [Tooltip("L'oggetto TMP_Dropdown con cui si cambia lo sfondo.")]
    [SerializeField] private TMP_Dropdown dropdownSfondo;

    // toggle per impostare l'attivazione del maiuscoletto
    [Header("Maiuscoletto")]
    [Tooltip("L'oggetto toggle che setta il maiuscoletto")]
    [SerializeField] private Toggle maiuscolettoToggle;

    private List<string> nomiSfondi = new List<string>();

    private VolumeAudio volumeAudio;
    private BackgroundLoader backgroundLoader;

    /*************************
     * Metodi dell'Editor
     * ***********************/

    // Evento di Awake di monobehaviour
    private void Awake()
    {
        // Both are looked up once here. Start, Update and the background methods assume a
        // VolumeAudio and a BackgroundLoader exist in the scene.
        volumeAudio = FindObjectOfType<VolumeAudio>();
        backgroundLoader = FindObjectOfType<BackgroundLoader>();
    }


    // Chiamata allo start del monobehaviour
    private void Start()
    {
        // Setta ciò che viene visualizzato all'inizio negli elementi dell'interfaccia del menu delle impostazioni
        volumeSlider.value = PlayerPrefsController.GetVolumePref();
        // The toggle shows ValoriComuni.maiuscoletto, not the stored preference.
        maiuscolettoToggle.isOn = ValoriComuni.maiuscoletto;

        // aggiungo gli sfondi disponibili all'elenco stringhe da restituire alla funzione che imposta il dropdown
        foreach (string key in backgroundLoader.GetDizionarioSfondi().Keys)
        {
            nomiSfondi.Add(key);
        }

        // Imposta le opzioni del menu dropdown con gli sfondi presenti
        SetBackGroundDropdownOptions();

        // nomiSfondi must be filled and the options built before this runs, because the coroutine
        // searches the dropdown options for the current background.
        StartCoroutine(SetDropDownToCurrentBackground());
    }


    // chiamata ad ogni frame
        private void Update()
    {
        // setta il volume audio in ogni frame (non pesa)
        volumeAudio.SetListenerVolume(volumeSlider.value);
    }


    /***********************************
     * Gestione salvataggio impostazioni
     * *********************************/

    // Salva i valori attuali nelle PlayerPrefs, da chiamare sulla pressione di un bottone (ad es.)
    public void SaveOptions()
    {
        // The maiuscoletto value comes from ValoriComuni, which only RefreshAllText copies from
        // the toggle; changing the toggle without calling it saves the previous value.
        PlayerPrefsController.SetVolumePref(volumeSlider.value); // imposta volume su Preferences
        PlayerPrefsController.SetMaiuscolettoPref(ValoriComuni.maiuscoletto); // imposta uso maiuscoletto su Preferences
        PlayerPrefsController.SetSfondoPref(backgroundLoader.GetNomeSfondoCorrente()); // Salva il nome dello sfondo di default 

        PlayerPrefsController.SavePrefsToDisk();
    }

    // Aggiorna i testi nella scena per ciò che riguarda il maiuscoletto
    public void RefreshAllText()
    {
        // imposta il valore di maiuscoletto
        ValoriComuni.maiuscoletto = maiuscolettoToggle.isOn;

        // cerca in hierarchy tutti gli ImpostaMaiuscoletto, anche inattivi, e applica il maiuscoletto
        ImpostaMaiuscoletto[] maiuscolettiInattiviHierarchy = FindObjectsOfType<ImpostaMaiuscoletto>(true);
        // Passing true includes inactive objects, so hidden panels pick up the setting too.
        foreach (var singoloImpostaMaiuscoletto in maiuscolettiInattiviHierarchy)
        {
            singoloImpostaMaiuscoletto.ApplicaMauscoletto();
        }
    }


    /*************************
     * Metodi di impostazione
     * per ciò che riguarda gli sfondi
     * ***********************/

    // Metodo da chiamare con On Change, imposta lo sfondo da quello selezionato nel dropdown option
    public void LoadSelectedBackground()
    {
        // The option text is used as the background name. This matches because the options are
        // built from the keys of the background dictionary.
        int selezionato = dropdownSfondo.value;
        string nomeSfondoScelto = dropdownSfondo.options[selezionato].text;
        backgroundLoader.LoadBackground(nomeSfondoScelto);
    }


    /*******************************
     * Metodi per gestione dati utente
     * ***************************/
    public void ResettaPreferenzeRiavviaGioco()
    {
        // Attenzione questo cancella tutte le preferenze
        PlayerPrefsController.DeleteAllPrefs();

        // Carica di nuovo la prima scena
        SceneLoader sceneLoader = FindObjectOfType<SceneLoader>();
        // DeleteAllPrefs removes every key and saves at once. A SceneLoader must be present in the
        // scene.
        sceneLoader.RestartGame();
    }

    /****************************************
     * Metodi per aprire esplora risorse
     * **************************************/

    public void ApriCartellaFeedback()
    {
        // UseShellExecute hands the folder path to the operating system shell, which opens it in
        // the file browser instead of trying to run it. The folder must already exist.
        Process.Start(new ProcessStartInfo(GestoreCartelle.GetPathCartellaFeedback()) { UseShellExecute = true });
    }

    public void ApriCartellaReport()
    {
        Process.Start(new ProcessStartInfo(GestoreCartelle.GetPathCartellaReport()) { UseShellExecute = true });
    }


    /*************************
     * Funzioni del dropdown
     * per gli sfondi
     * ***********************/
    void SetBackGroundDropdownOptions()
    {
        // Clearing first keeps a second call from duplicating entries.
        dropdownSfondo.ClearOptions();
        List<TMP_Dropdown.OptionData> options = new List<TMP_Dropdown.OptionData>();
        foreach (string s in nomiSfondi)
        {
            options.Add(new TMP_Dropdown.OptionData(s));
        }
        dropdownSfondo.AddOptions(options);
    }

    /// <summary>
    /// If no option matches the current name, the dropdown keeps its default selection. Setting
    /// value fires the dropdown's change event.
    /// </summary>
    IEnumerator SetDropDownToCurrentBackground()
    {
        // recupero il nome dello sfondo corrente
        string nomeSfondoCorrente = backgroundLoader.GetNomeSfondoCorrente();

        // The current name is read before the one-frame wait, not after it.
        yield return new WaitForEndOfFrame();

        // Se il nome dello sfondo corrente è uguale ad uno presente nel menu a tendina imposto 
        // il dropdown su quel valore

        for (int posizione = 0; posizione < dropdownSfondo.options.Count; posizione++)
        {
            if (dropdownSfondo.options[posizione].text == nomeSfondoCorrente)
            {
                dropdownSfondo.value = posizione;
                yield break;
            }
        }


    }


}
