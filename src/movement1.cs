using UnityEngine;

/// <summary>
/// On-screen controller: the joystick's axes move the player at runSpeed units a second.
/// </summary>
public class movement1 : MonoBehaviour
{
    public float runSpeed;
    Rigidbody rig;

    void Start()
    {
        rig = GetComponent<Rigidbody>();
    }

    void Update()
    {
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");

        Vector3 moveCha = new Vector3(moveHorizontal, 0.0f, moveVertical) * runSpeed * Time.deltaTime;
        rig.MovePosition(transform.position + moveCha);
    }
}
