/*
 * Drop target for Block: a slot holds at most one child, and OnDrop moves the dragged block in
 * only while the slot is empty.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Slot : MonoBehaviour, IDropHandler {

    public string comando;
    public GameObject Item {
        get {
            if (transform.childCount > 0) {
                return transform.GetChild(0).gameObject;
            }
            return null;
        }
    }

    public void OnDrop(PointerEventData eventData) {
        if (!Item) {
            Block.itemBeingDragged.transform.SetParent(transform);
        }
    }
}
