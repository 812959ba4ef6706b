/*
 * Makes a keypad button type its own label into the shared input field when clicked, within the
 * field's length limit and only while the field is editable.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PulsantiNumerici : MonoBehaviour
{

    // attributi presi dagli oggetti del gioco
    [Header("Oggetti del gioco")]
    [Header("Oggetti del gioco - già impostati")]
    [SerializeField] private TMP_InputField inputFieldCifre;
    private Button questoPulsante;
    private string testoPulsante;


    private void Awake()
    {
        questoPulsante = gameObject.GetComponent<Button>();
        // The digit typed is the child Text label, trimmed of spaces.
        testoPulsante = transform.Find("Text").GetComponent<TextMeshProUGUI>().text.Trim();
    }

    // Start is called before the first frame update
    void Start()
    {
        AggiungiListener();
    }

    void AggiungiListener()
    {
        questoPulsante.onClick.AddListener(Cliccato);
    }

    void Cliccato()
    {
       
        // A limit of 0 means no limit. With a limit of 2 and text "7", pressing 3 gives "73" and
        // further presses are ignored.
        if ((inputFieldCifre.characterLimit == 0 || inputFieldCifre.text.Length < inputFieldCifre.characterLimit) && inputFieldCifre.readOnly == false )
        {
            inputFieldCifre.text = inputFieldCifre.text + testoPulsante;
        }
        try
        {
            inputFieldCifre.Select();
        }
        catch
        {

        }
    }
}
