using UnityEngine;

public class remover_parente_ativar_colisao : MonoBehaviour
{
    /// <summary>
    /// This class has no behaviour; attaching it does nothing.
    /// </summary>
    public virtual void Main()
    {
    }

}
