/*
 * Resets each draggable animal in the serialized array to the local position it recorded at Start.
 */
using UnityEngine;

public class Animali : MonoBehaviour
{
    [SerializeField] DragDrop[] animali;

    [SerializeField] public string[] nomeAnimale;

    public void PortaInPosizionePartenza()
    {
        for (int i = 0; i < animali.Length; i++)
        {
            animali[i].PortaInPosizionePartenza();
        }
    }
}
