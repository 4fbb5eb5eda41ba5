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

        // A touched wall or floor has no interactable component, so the press does nothing.
        if (item != null && item.GetComponent<interactable>() != null)
        {
            item.GetComponent<interactable>().clicka();
        }
    }
}
