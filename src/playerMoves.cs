using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Click-to-move: the agent walks to where the click's ray from the main camera hits.
/// </summary>
public class playerMoves : MonoBehaviour
{
    NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out RaycastHit hit))
                agent.SetDestination(hit.point);
        }
    }
}
