/*
 * Keeps the last trigger object the player entered and clears it on any exit.
 */
using UnityEngine;

public class detect : MonoBehaviour
{
    public GameObject item;

    void OnTriggerEnter(Collider other)
    {
        item = other.gameObject;
    }

    void OnTriggerExit(Collider other)
    {
        item = null;
    }
}
