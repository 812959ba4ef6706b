/*
 * Groups the draggable fish of one set, showing only as many as the current maximum and returning
 * them all to their start positions on request.
 */
using UnityEngine;

public class Pesci : MonoBehaviour
{
    [SerializeField] DragDrop[] pesci;

    public void RidimensionaArray()
    {
        // Only the first numeroMassimo fish stay active: with 20 fish and a maximum of 10, indices
        // 0..9 are shown.
        for (int i = 0; i < pesci.Length; i++)
            pesci[i].gameObject.SetActive(i < ValoriComuni.numeroMassimo);
    }

    public void PortaInPosizionePartenza()
    {
        for (int i = 0; i < pesci.Length; i++)
            pesci[i].PortaInPosizionePartenza();
    }
}
