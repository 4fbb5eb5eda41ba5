/*
 * Moves the player each frame through its rigidbody and, on touching a "portaSaida" trigger,
 * enables the camera, switches the animator to idle, then loads scene "newCredito" after two 1.5 s
 * waits.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class animacaoFinalPlayer : MonoBehaviour
{

    Rigidbody rig;
    public Camera cam;
    public float speed = 5.0f;

    private void Start()
    {
        rig = GetComponent<Rigidbody>();
    }

    private void Update()
    {

        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");

        // The x component is fixed at 0.1, so with speed 5 the player drifts 0.5 units per second
        // along x regardless of input.
        Vector3 moveCha = new Vector3(0.1f, 0.0f, moveVertical) * speed * Time.deltaTime;
        rig.MovePosition(transform.position + moveCha);
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "portaSaida")
        {
            cam.gameObject.SetActive(true);
            GetComponent<Animator>().SetBool("walk", false);
            GetComponent<Animator>().SetBool("idle", true);
            StartCoroutine(delay());
        }
    }
    IEnumerator delay()
    {
        // Realtime waits ignore Time.timeScale.
        yield return new WaitForSecondsRealtime(1.5f);
        GetComponent<Animator>().SetBool("idle", false);
        yield return new WaitForSecondsRealtime(1.5f);
        SceneManager.LoadScene("newCredito");
    }
}
