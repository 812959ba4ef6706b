using UnityEngine;

public class ClickSound : MonoBehaviour
{
    [Tooltip("Audioclip da riprodurre quando viene cliccato il pulsante.")]
    [SerializeField] private AudioClip suonoClick;

    [Tooltip("Selezionare se si vuole usare un volume diverso da quello del gioco.")]
    [SerializeField] private bool volumePersonalizzato;

    [Tooltip("Volume da dare alla clip. Funziona solo se è selezionata opzione Volume Personalizzato")]
    [SerializeField] private float volume = 1f;

    // Chiamata da evento che deve essere impostato grazie all'editor.
    // usa posizione della camera ma potrebbe usare anche la posizione del transform di questa classe
    public void PlayClickSound()
    {
        if (suonoClick)  // controlla se c'è un clip audio altrimenti non fa nulla
        {
            // Any active camera may be returned, and with none the position access throws. Without
            // a custom volume the clip plays at 1, scaled only by the listener volume.
            var cameraTransform = FindObjectOfType<Camera>();
            if (volumePersonalizzato)
                AudioSource.PlayClipAtPoint(suonoClick, cameraTransform.transform.position, volume);
            else
                AudioSource.PlayClipAtPoint(suonoClick, cameraTransform.transform.position);
        }
    }
}
