using UnityEngine;
using UnityEngine.UI;

public class KeyboardShortcut : MonoBehaviour
{
    // riferimenti degli elementi nel monobehaviour
    private Button myButton;
    private Animator myAnimator;

    // tasto di scorciatoia da impostare via editor
    [Tooltip("Il tasto della scorciatoia, ad esempio Escape.")]
    [SerializeField] private KeyCode tastoComando;

    // tasto da tenere premuto per abilitare la scorciatoia
    [Tooltip("Il tasto da tenere premuto per attivare la scorciatoia, ad esempio leftControl.")]
    [SerializeField] private KeyCode tastoModificatore = KeyCode.LeftControl;

    // tag dell'oggetto che disattiva la scorciatoia
    private const string TAG_OGGETTO_CHE_DISATTIVA = "Menu";

    // Controllo per i componenti sul gameobject
    private void Awake()
    {
        // A Button and an Animator are both required on this same GameObject.
        myButton = GetComponent<Button>();
        myAnimator = GetComponent<Animator>();
    }

    // Ogni frame, scorciatoiatastiera
    private void Update()
    {
        Scorciatoiatastiera();
    }


    /**********************************
     * Funzione di controllo della scorciatoia da tastiera
     * *******************************/

    private void Scorciatoiatastiera()
    {
        // Se il tasto comando non è impostato oppure il bottone non è interactable esci
        if (tastoComando == KeyCode.None || !myButton.interactable)
            return;

        // Se l'animator viene interrotto, ad es. passando a finestra, ed il tasto viene rilasciato, devo
        // rimetterlo in attesa o quando premerò nuovamente il tasto non funzionerà perchè era rimasto in stato
        // Pressed.
        if (Input.GetKeyUp(tastoComando))
        {
            // "Normal" and "Pressed" must match trigger parameters in the attached Animator.
            myAnimator.SetTrigger("Normal");
        }

        // The release reset above runs before this check, so the state is restored even while a
        // menu is open. FindWithTag only finds active objects, so any active object tagged Menu
        // blocks the shortcut.
        GameObject ogg = GameObject.FindWithTag(TAG_OGGETTO_CHE_DISATTIVA);
        if (ogg != null)
        {
            return;
        }

        // With no modifier the command key alone fires; otherwise the modifier must already be
        // held when the command key goes down.
        if (tastoModificatore == KeyCode.None)
        {
            if (Input.GetKeyDown(tastoComando))
            {
                myButton.onClick.Invoke();
                myAnimator.SetTrigger("Pressed");
            }
        }
        else
        {
            if (Input.GetKey(tastoModificatore) && Input.GetKeyDown(tastoComando))
            {
                myButton.onClick.Invoke();
                myAnimator.SetTrigger("Pressed");
            }
        }
    }
}
