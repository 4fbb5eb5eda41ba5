/*
 * Base class for clickable scene objects. While the player is inside its trigger (ativo), a Fire1
 * press whose mouse ray hits this collider within 100 units calls the virtual clicka. Mouse clicks
 * are handled only while the on-screen controller canvas from GetSettings is disabled.
 */
using UnityEngine;
using UnityEngine.AI;

public class interactable : MonoBehaviour
{
    public GameObject canvas;
    public NavMeshAgent navMesh;
    public GameObject controller;
    public bool ativo = false;
    private Collider col;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (!controller.GetComponent<GetSettings>().controller.enabled)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


            if (Input.GetButtonDown("Fire1"))
            {
                col = GetComponent<Collider>();

                if (col.Raycast(ray, out RaycastHit hit, 100) && ativo)
                    clicka();
            }
        }
    }

    

    private void OnTriggerEnter(Collider other)
    {
        ativo = true;
    }

    private void OnTriggerExit(Collider other)
    {
        ativo = false;
    }

    public virtual void clicka()
    {
    }
}
