/*
 * Keeps one static flag shared by every instance and readable from other classes; Start clears it,
 * and the two public methods set or clear it.
 */
using UnityEngine;

public class nao_mostrar_mira_se_tiver_ativo : MonoBehaviour
{
    static public bool nao_mostrar_mira_variavel;

    public virtual void Start()
    {
        // Since the field is static, each instance's Start clears it, so a later-starting instance
        // undoes an earlier ativar call.
        nao_mostrar_mira_variavel = false;
    }

    public virtual void ativar_nao_mostrar_mira()
    {
        nao_mostrar_mira_variavel = true;
    }

    public virtual void desativar_nao_mostrar_mira()
    {
        nao_mostrar_mira_variavel = false;
    }

}
