using System.Collections;
using System.IO;
using UnityEngine;

public class CatturaSchermo : MonoBehaviour
{
    // variabili indicanti il nome della cartella dove vengono salvate le acquisizioni temporanee e il nome del file creato
    private string NomeCartellaFileTemporanei;
    private string NomeFile;

    // dimensioni dell'area di acquisizione
    private int LarghezzaOggetto;
    private int AltezzaOggetto;

    // riferimenti agli elementi di Unity da impostare nell'editor
    [Header("Da impostare")]
    [Tooltip("Oggetto che determina l'area da catturare")]
    [SerializeField] private RectTransform mioRectTransform;


    /*************************
     * Metodi dell'Editor
     * ***********************/

    // Metodo Start di monobehaviour
    void Start()
    {
        GestoreCartelle.GestisciCartelle();
        // Both capture methods build paths from this folder, so calling them before Start runs
        // makes Path.Combine fail on a null folder.
        NomeCartellaFileTemporanei = GestoreCartelle.GetPathCartellaFileTemporanei();
    }


    // Metodo per la cattura dell'intera schermata
    public void CatturaInteraSchermata()
    {
        NomeFile = RicavaNomeFile();
        ScreenCapture.CaptureScreenshot(NomeFile);
    }


    // Metodo per la cattura di un'area nello schermo ben definita
    public void CatturaArea()
    {
        NomeFile = RicavaNomeFile();
        StartCoroutine(AcquisisciArea());
    }


    // Coroutine per ritardare di un frame l'acquisizione di un'area nello schermo
    public IEnumerator AcquisisciArea()
    {
        // Aspetta un frame, per dar tempo all'interfaccia utente di aggiornarsi
        yield return new WaitForEndOfFrame();

        // array di Vector3 che contiene i vertici del rettangolo nelle coordinate universali del mondo
        Vector3[] vertici = new Vector3[4]; 
        // After WaitForEndOfFrame the frame is complete, which ReadPixels needs. GetWorldCorners
        // fills bottom-left, top-left, top-right, bottom-right, and these corners are used
        // directly as screen pixels.
        mioRectTransform.GetWorldCorners(vertici);

        // Calcola la larghezza e l'altezza dell'oggetto.
        LarghezzaOggetto = (int)vertici[3].x - (int)vertici[0].x; 
        // Each coordinate is truncated before subtracting, e.g. corners at x 10.7 and 110.2 give
        // 110 - 10 = 100 pixels.
        AltezzaOggetto = (int)vertici[1].y - (int)vertici[0].y;

        // Crea una texture2d della dimensione dell'area da catturare
        Texture2D texture = new Texture2D(LarghezzaOggetto, AltezzaOggetto, TextureFormat.RGB24, false);

        // Legge i pixel dall'area nello schermo e li copia nella creata Texture2D
        texture.ReadPixels(new Rect(vertici[0].x, vertici[0].y, LarghezzaOggetto, AltezzaOggetto), 0, 0);
        texture.Apply();

        // Scrivo la texture2d in un .png
        byte[] bytes = texture.EncodeToPNG();
        // The texture is destroyed as soon as it is encoded, so repeated captures do not pile up
        // textures.
        Destroy(texture);
        // The name is worked out again just before writing, so a file created after CatturaArea
        // was called is not overwritten.
        NomeFile = RicavaNomeFile();
        File.WriteAllBytes(NomeFile, bytes);
    }


    /// <summary>
    /// Returns the first free imm_NNN.png, e.g. with imm_001.png and imm_002.png present it gives
    /// imm_003.png. D3 pads to three digits; past 999 the name simply gets longer.
    /// </summary>
    private string RicavaNomeFile()
    {
        string prefisso = "imm_";
        int contatore = 1;
        string nomeNuovoFile = prefisso + contatore.ToString("D3") + ".png";
        string pathNuovoFile = Path.Combine(NomeCartellaFileTemporanei, nomeNuovoFile);

        while (File.Exists(pathNuovoFile))
        {
            contatore = contatore + 1;
            nomeNuovoFile = prefisso + contatore.ToString("D3") + ".png";
            pathNuovoFile = Path.Combine(NomeCartellaFileTemporanei, nomeNuovoFile);
        }

        return pathNuovoFile;
    }

}
