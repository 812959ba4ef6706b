using UnityEngine;

public class ElementActivationToggle : MonoBehaviour
{
    [Tooltip("Array degli elementi che devono essere attivati tramite la funzione 'Toggle()'")]
    [SerializeField] private GameObject[] elementiDaAttivare;
    [Tooltip("Array degli elementi che devono essere disattivati tramite la funzione 'Toggle()'")]
    [SerializeField] private GameObject[] elementiDaDisattivare;

    // Funzione pubblica da chiamare su On Click() o altro evento
    public void ToggleElements()
    {
        // Activation runs before deactivation, so an object listed in both arrays ends up
        // inactive. A null entry throws.
        foreach (var elemento in elementiDaAttivare)
        {
            AttivaElemento(elemento);
        }

        foreach (var elemento in elementiDaDisattivare)
        {
            DisattivaElemento(elemento);
        }
    }


    // controlla se l'elemento non è attivo ed in tal caso lo attiva
    private void AttivaElemento(GameObject elemento)
    {
        // activeSelf reads only the object's own flag, so an object under an inactive parent still
        // counts as active here.
        if (!elemento.activeSelf)
        {
            elemento.SetActive(true);
        }
    }


    // controlla se l'elemento è attivo ed in tal caso lo disattiva
    private void DisattivaElemento(GameObject elemento)
    {
        if (elemento.activeSelf)
        {
            elemento.SetActive(false);
        }
    }
}
