/*
 * Shows a smiley, plays a sound and keeps counters for right and wrong answers. Awake finds the
 * child image and the counter texts, and swaps the default smileys for user images from the
 * feedback folder when these load. Start then styles every text and writes the counts. Esatto and
 * Errato set the smiley, play a clip and bump a counter, and Resetta zeroes both counters. The get
 * and set methods let other scripts, such as the PDF report, read or change the counts.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class EsattoErrato : MonoBehaviour
{
    // Attributi per personalizzazione
    [Header("Immagini")]
    [Tooltip("Immagine per risposta esatta.")]
    [SerializeField] Sprite faccinaSi;
    [Tooltip("Immagine per risposta errata.")]
    [SerializeField] Sprite faccinaNo;
    [Header("Suoni")]
    [Tooltip("Suono per risposta esatta.")]
    [SerializeField] AudioClip audioSi;
    [Tooltip("Suono per risposta errata.")]
    [SerializeField] AudioClip audioNo;
    [Tooltip("Suono per il termine serie attività.")]
    [SerializeField] AudioClip audioFinito;
    [Header("Testo")]
    [Tooltip("Dimensione del testo.")]
    [SerializeField] float dimensioneFont = 36;
    [Tooltip("Colore del testo.")]
    [SerializeField] Color coloreTesto = Color.green;
    [Tooltip("Font del testo.")]
    [SerializeField] TMP_FontAsset fontAssetTMP;
    /// <summary>
    /// These file names are looked up in the feedback folder, and a file that loads replaces the
    /// matching sprite.
    /// </summary>
    [Header("Personalizzazione Utente")]
    [Tooltip("Nome immagine faccina si.")]
    [SerializeField] string nomeImmagineSi = "img_si.png";
    [Tooltip("Nome immagine faccina no.")]
    [SerializeField] string nomeImmagineNo = "img_no.png";

    // Conteggio esatti e errati
    int conteggioEsatti = 0;
    int conteggioErrati = 0;

    const string NOME_CHILD_FACCINA = "Faccina";
    const string NOME_CHILD_CONTEGGIO_ESATTI = "ContEsatti";
    const string NOME_CHILD_CONTEGGIO_ERRATI = "ContErrati";

    // Nomi personalizzati path
    string pathRinforzo;

    // Componenti
    Image myImage;
    TextMeshProUGUI[] elementiTMP;
    TextMeshProUGUI contEsattiTMP;
    TextMeshProUGUI contErratiTMP;
    Camera myCamera;


    /// <summary>
    /// Texts and user sprites are gathered here in Awake because Start and the public methods write
    /// to them; the smiley starts on the right-answer image.
    /// </summary>
    private void Awake()
    {
        // Per riprendere i file utente
        pathRinforzo = GestoreCartelle.GetPathCartellaFeedback();

        foreach (Transform child in transform)
        {
            if (child.name == (NOME_CHILD_FACCINA))
            {
                myImage = child.GetComponent<Image>();
            }
        }
        // Clips are played at this camera's position.
        myCamera = FindObjectOfType<Camera>();

        TrovaTesti();
        ControllaAssetUtente();

        myImage.sprite = faccinaSi;
    }

    private void Start()
    {
        InizializzaTesti();
        AggiornaConteggi();
    }

    public void Esatto(bool hoFinito = false, bool Muto = false)
    {
        myImage.sprite = faccinaSi;
        // Muto skips the sound but still counts the answer; hoFinito plays the end-of-series clip
        // in place of the usual one.
        if (!Muto) // Solo necessario a fine attivita'
        {
            if (!hoFinito)
            {
                AudioSource.PlayClipAtPoint(audioSi, myCamera.transform.position);
            }
            else
            {
                // Serie attività termianta
                AudioSource.PlayClipAtPoint(audioFinito, myCamera.transform.position);
            }
        }
        conteggioEsatti++;
        AggiornaConteggi();
    }

    public void Errato()
    {
        myImage.sprite = faccinaNo;
        AudioSource.PlayClipAtPoint(audioNo, myCamera.transform.position);
        conteggioErrati++;
        AggiornaConteggi();
    }

    public void Resetta()
    {
        myImage.sprite = faccinaSi;
        conteggioEsatti = 0;
        conteggioErrati = 0;
        AggiornaConteggi();
    }

    /// <summary>
    /// Includes inactive children; if several texts share a counter name, the last one found is
    /// kept.
    /// </summary>
    private void TrovaTesti()
    {
        elementiTMP = GetComponentsInChildren<TextMeshProUGUI>(true);
        foreach (TextMeshProUGUI textoTMP in elementiTMP)
        {
            if (textoTMP.gameObject.name == (NOME_CHILD_CONTEGGIO_ESATTI))
            {
                contEsattiTMP = textoTMP;
            }
            if (textoTMP.gameObject.name == (NOME_CHILD_CONTEGGIO_ERRATI))
            {
                contErratiTMP = textoTMP;
            }
        }
    }

    private void InizializzaTesti()
    {
        foreach (TextMeshProUGUI textoTMP in elementiTMP)
        {
            // Without a font asset each text keeps its own font, while size and color are always
            // applied.
            if (fontAssetTMP)
            {
                textoTMP.font = fontAssetTMP;
            }
            textoTMP.fontSize = dimensioneFont;
            textoTMP.color = coloreTesto;
        }
    }

    private void AggiornaConteggi()
    {
        // Needs child texts named ContEsatti and ContErrati, found in Awake.
        contEsattiTMP.text = conteggioEsatti.ToString();
        contErratiTMP.text = conteggioErrati.ToString();
    }

    private void ControllaAssetUtente()
    {
        // Ne rimpiaza spontaneamente la presenza
        RimpiazzaConAssetUtente(ref faccinaSi, nomeImmagineSi);
        RimpiazzaConAssetUtente(ref faccinaNo, nomeImmagineNo);
    }

    /// <summary>
    /// Leaves the sprite unchanged when the file is missing or is not an image that loads.
    /// </summary>
    private void RimpiazzaConAssetUtente(ref Sprite daRimpiazzare, string nomeFileInRinforzo)
    {
        byte[] bytesSostituzioni;
        try
        {
            bytesSostituzioni = System.IO.File.ReadAllBytes(System.IO.Path.Combine(pathRinforzo, nomeFileInRinforzo));
        }
        catch (System.IO.FileNotFoundException)
        {
            return;
        }

        // The 2x2 size is a placeholder, since LoadImage resizes the texture to the image.
        Texture2D nuovaTexture = new Texture2D(2, 2);
        if (!nuovaTexture.LoadImage(bytesSostituzioni))
        {
            return; // Se dà errore il file
        }

        // Pixels per unit equal to the width make the sprite one unit wide with a centered pivot:
        // a 200x100 image gives 1 x 0.5 units.
        Sprite nuovoSprite = Sprite.Create(
                nuovaTexture,
                new Rect(0f, 0f, nuovaTexture.width, nuovaTexture.height),
                 new Vector2(0.5f, 0.5f),
                  nuovaTexture.width /* pixelPerUnit*/ );

        daRimpiazzare = nuovoSprite;
    }

    public int GetConteggioEsatti()
    {
        return conteggioEsatti;
    }

    public int GetConteggioErrati()
    {
        return conteggioErrati;
    }
    /// <summary>
    /// Sets the counter directly and refreshes the text so the display matches the value.
    /// </summary>
    public void SetConteggioEsatti(int EsattiTmp)
    {
        conteggioEsatti = EsattiTmp;
        AggiornaConteggi();
    }

    public void SetConteggioErrati(int ErratiTmp)
    {
        conteggioErrati = ErratiTmp;
        AggiornaConteggi();
    }



}
