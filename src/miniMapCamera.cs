/*
 * Each LateUpdate, after the Update calls, follows the player's x and z while keeping its own
 * height.
 */
using UnityEngine;

public class miniMapCamera: MonoBehaviour{

    public Transform player;

    void LateUpdate(){
        Vector3 newPosition=player.position;
        newPosition.y=transform.position.y;

        transform.position=newPosition;
    }
}
