/*
 * Gives message targets that switch on hidden 3D pickup objects and all their children: one for
 * the ammo object, one for the teeth object, and ten key handlers.
 */
using UnityEngine;
using System;
[Serializable]
public class ITENS_3D : MonoBehaviour
{
    public GameObject chave_3d;
    public GameObject bala_3d;
    public GameObject dentes_3d;

    public virtual void municao_01()
    {
        bala_3d.SetActiveRecursively(true);
    }

    public virtual void dentes_01()
    {
        dentes_3d.SetActiveRecursively(true);
    }

    /// <summary>
    /// Each Liberar_Chave_N method, 1 through 10, activates the same chave_3d object, so calling
    /// any one of them, or several, has the same visible result.
    /// </summary>
    public virtual void Liberar_Chave_1()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_2()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_3()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_4()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_5()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_6()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_7()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_8()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_9()
    {
        chave_3d.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_10()
    {
        chave_3d.SetActiveRecursively(true);
    }
}
