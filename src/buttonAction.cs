using UnityEngine;

public class buttonAction : MonoBehaviour
{
    public GameObject player;
    private GameObject item;

    /// <summary>
    /// Forwards the button press to whatever the player's trigger last touched.
    /// </summary>
    public void buttonClick()
    {
        item = player.GetComponent<detect>().item;

        if (item != null)
        {
            // Assumes the touched object has an interactable component.
            item.GetComponent<interactable>().clicka();
        }
    }
}
