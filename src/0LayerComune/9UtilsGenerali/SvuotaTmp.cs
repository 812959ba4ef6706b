using UnityEngine;

public class SvuotaTmp : MonoBehaviour
{
    // Elimina file cartella temporanea
    private void Start()
    {
        // This runs once when the scene holding this object starts. Files that cannot be deleted
        // now wait for a later call.
        GestoreCartelle.EliminaFileTemporanei();
    }
}
