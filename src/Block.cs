/*
 * Lets a UI element be dragged with the mouse, exposing it through the static itemBeingDragged so
 * a drop target can reparent it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Block : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
    public string comando;
    public static GameObject itemBeingDragged;
    Vector3 startPosition;
    Transform startParent;

    public void OnBeginDrag(PointerEventData eventData) {
        itemBeingDragged = gameObject;
        startPosition = transform.position;
        startParent = transform.parent;
        // Raycasts are turned off so the pointer reaches the slot beneath.
        GetComponent<CanvasGroup>().blocksRaycasts = false;
    }

    public void OnDrag(PointerEventData eventData) {
        transform.position = Input.mousePosition;
    }

    public void OnEndDrag(PointerEventData eventData) {
        itemBeingDragged = null;
        GetComponent<CanvasGroup>().blocksRaycasts = true;

        // An unchanged parent means no slot took it, so it snaps back.
        if (transform.parent == startParent) {
            transform.position = startPosition;
        }
    }
}
