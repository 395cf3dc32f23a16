/*
 * Holds a camera reference set in the Inspector; Update only checks cam for null and does nothing
 * else.
 */
using UnityEngine;

public class rotacao_player : MonoBehaviour
{
    [SerializeField]
    public GameObject cam = null;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (cam != null)
        {
        }
    }

}
