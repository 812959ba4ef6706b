/*
 * Keeps the list of selectable backgrounds and shows one of them as a child of this object. Awake
 * trims the IDs and builds a dictionary from ID to prefab. Start loads the saved preference if it
 * names a known ID, and the default otherwise. LoadBackground replaces the current instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class BackgroundLoader : MonoBehaviour
{
    [Tooltip("Vanno impostati tutti gli sfondi che l'utente deve poter usare con questo software. Righe non utilizzate vano rimosse."
          + "Il primo della lista ad avere la spunta su 'Is Default' sarà lo sfondo di default.")]
    [SerializeField] private BackgroundData[] sfondiSupportati;

    /// <summary>
    /// Keys are trimmed IDs; two entries with the same trimmed ID make Add throw during Awake.
    /// </summary>
    Dictionary<string, GameObject> dizionarioSfondi = new Dictionary<string, GameObject>();
    private string nomeSfondoCorrente;

    const string NOME_TAG_BACKGROUND_PREFAB = "BackgroundPrefab";


    private void Awake()
    {
        TrimNameIDs();
        InitDizionarioSfondi();
    }

    private void Start()
    {
        CheckPrefAndLoad();
    }

    private void TrimNameIDs()
    {
        foreach(BackgroundData background in sfondiSupportati)
        {
            background.backgroundNameID = background.backgroundNameID.Trim();
        }
    }

    private void InitDizionarioSfondi()
    {
        foreach(BackgroundData background in sfondiSupportati)
        {
            dizionarioSfondi.Add(background.backgroundNameID.Trim(), background.backgroundPrefab);
        }
    }

    private void LoadDefaultBackground()
    {
        // The first entry marked default wins. Without one the first entry is used, so the array
        // needs at least one item.
        foreach (BackgroundData background in sfondiSupportati)
        {
            if (background.isDefault)
            {
                LoadBackground(background.backgroundNameID);
                return;
            }
        }
        // a questo punto l'utente non ha indicato un default, giusto per sicurezza metto il primo
        LoadBackground(sfondiSupportati[0].backgroundNameID);
    }

    private void CheckPrefAndLoad()
    {
        if (PlayerPrefsController.HasBackgroundPref())
        {
            string prefBackground = PlayerPrefsController.GetSfondoPref();
            // A saved ID that is no longer in the list falls back to the default.
            if (dizionarioSfondi.ContainsKey(prefBackground))
            {
                LoadBackground(prefBackground);
                return;
            }
        }
        LoadDefaultBackground();
    }

    public void LoadBackground(string backgroundNameID)
    {
        backgroundNameID = backgroundNameID.Trim();
        // An unknown ID is logged and the current background stays.
        if (!dizionarioSfondi.ContainsKey(backgroundNameID))
        {
            Debug.Log("Lo sfondo '" + backgroundNameID + "' non è tra i dizionari supportati e non può essere caricato.");
            return;
        }


        foreach (Transform child in transform)
        {
            if (child.CompareTag(NOME_TAG_BACKGROUND_PREFAB))
            {
                // Destroy takes effect at the end of the frame, so removing children while
                // iterating the transform is allowed. Prefabs must carry this tag to be removed on
                // the next load.
                Destroy(child.gameObject);
                // non faccio break in modo da essere sicuro che rimuova tutti gli oggetti con  quel tag
            }
        }

        nomeSfondoCorrente = backgroundNameID;
        Instantiate(dizionarioSfondi[backgroundNameID], transform);
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<string, GameObject> GetDizionarioSfondi() { return dizionarioSfondi; }
    public string GetNomeSfondoCorrente() { return nomeSfondoCorrente; }
}

[System.Serializable]
public class BackgroundData
{
    public GameObject backgroundPrefab;
    public string backgroundNameID;
    public bool isDefault;
}
