/*
 * At start, sets the named clip's speed to 1 and sets the Animation's wrap mode to Once, so clips
 * play a single time.
 */
using UnityEngine;

public class once_animacao : MonoBehaviour
{
    public string nome_animacao;

    public once_animacao()
    {
        nome_animacao = string.Empty;
    }

    public virtual void Start()
    {
        GetComponent<Animation>()[nome_animacao].speed = 1;
        GetComponent<Animation>().wrapMode = WrapMode.Once;
    }

}
