/*
 * Applies the saved options to the player scene once at start. It reads four PlayerPrefs values
 * and switches components to match them. Controller kind 0 turns on the NavMeshAgent and
 * playerMoves, while kind 1 turns on the on-screen Canvas and movement1. Movement speed feeds
 * animation speed, agent speed and runSpeed alike.
 */
using UnityEngine;
using UnityEngine.AI;

public class GetSettings : MonoBehaviour
{
    public GameObject player;
    public NavMeshAgent navMesh;
    public Canvas controller;
    public AudioSource audioSource;
    public GameObject miniMapCamera;
    bool sound;
    int controllerKind;
    float movementSpeed;
    bool miniMap;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        sound = PlayerPrefs.GetInt("sound", 1) == 1;
        // With no saved key this reads 0, so the NavMesh controls are the default.
        controllerKind = PlayerPrefs.GetInt("controller");
        movementSpeed = PlayerPrefs.GetFloat("movementSpeed", 2);
        miniMap = PlayerPrefs.GetInt("miniMap", 1) == 1;

        anim = player.GetComponent<Animator>();
        anim.speed = movementSpeed;
        audioSource.enabled = sound;
        navMesh.enabled = controllerKind == 0;
        navMesh.speed = movementSpeed;
        player.GetComponent<playerMoves>().enabled = controllerKind == 0;
        controller.enabled = controllerKind == 1;
        player.GetComponent<movement1>().enabled = controllerKind == 1;
        player.GetComponent<movement1>().runSpeed = movementSpeed;
        miniMapCamera.SetActive(miniMap);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
