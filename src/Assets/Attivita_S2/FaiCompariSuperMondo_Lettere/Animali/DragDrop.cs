/*
 * Lets a UI element be dragged with the mouse and sent back to the local position it had at Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragDrop : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    Vector3 posizioneIniziale;
    CanvasGroup mioCanvasGroup;

    private void Awake()
    {
        mioCanvasGroup = GetComponent<CanvasGroup>();
    }

    private void Start()
    {
        posizioneIniziale = transform.localPosition;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Damn this was all I needed for the inverted order of the canvasses in unity!!
        transform.SetAsLastSibling();
        // With raycasts off, a drop target under the pointer receives the drop instead of this
        // element.
        mioCanvasGroup.blocksRaycasts = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = Input.mousePosition;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Raycasts are restored so the element can be grabbed again.
        mioCanvasGroup.blocksRaycasts = true;
    }

    public void PortaInPosizionePartenza()
    {
        transform.localPosition = posizioneIniziale;
    }
}
