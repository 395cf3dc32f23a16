/*
 * On the network server only, each frame sends the SEGUIDOR agent toward OBJETO_SEGUIDO while
 * SEGUIR is true, and clears its path when the target is gone.
 */
using UnityEngine;

public class nav_mesh_agent : MonoBehaviour
{
    public Transform OBJETO_SEGUIDO;
    public NavMeshAgent SEGUIDOR;
    public bool SEGUIR;

    public nav_mesh_agent()
    {
        SEGUIR = true;
    }

    public virtual void Update()
    {
        if (Network.isServer)
        {
            if (SEGUIR && OBJETO_SEGUIDO != null)
            {
                SEGUIDOR.SetDestination(OBJETO_SEGUIDO.position);
            }

            // Unity's == treats a destroyed Transform as null, so a target destroyed mid-chase
            // stops the agent here.
            if (SEGUIR && OBJETO_SEGUIDO == null)
            {
                SEGUIDOR.ResetPath();
            }
        }
    }

}
