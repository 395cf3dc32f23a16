/*
 * Switches which of six point objects are active. Each Liberar_Chave method sets the state of all
 * six, through their children, so the result does not depend on the previous call. Key 1 shows
 * ponto_6, key 2 shows ponto_3 and ponto_4, key 3 shows ponto_5 and key 4 shows ponto_2, while
 * keys 5 and 6 hide all six. No method shows ponto_1.
 */
using UnityEngine;

public class pontos_ativos : MonoBehaviour
{
    /// <summary>
    /// All six fields must be assigned in the Inspector; every method touches every field, so a
    /// missing one throws on the first call.
    /// </summary>
    public GameObject ponto_1 = null;
    public GameObject ponto_2 = null;
    public GameObject ponto_3 = null;
    public GameObject ponto_4 = null;
    public GameObject ponto_5 = null;
    public GameObject ponto_6 = null;


    public virtual void Liberar_Chave_1()
    {
        // SetActiveRecursively sets the active flag on the object and on every descendant.
        ponto_1.SetActiveRecursively(false);
        ponto_2.SetActiveRecursively(false);
        ponto_3.SetActiveRecursively(false);
        ponto_4.SetActiveRecursively(false);
        ponto_5.SetActiveRecursively(false);
        ponto_6.SetActiveRecursively(true);
    }

    public virtual void Liberar_Chave_2()
    {
        ponto_1.SetActiveRecursively(false);
        ponto_2.SetActiveRecursively(false);
        ponto_3.SetActiveRecursively(true);
        ponto_4.SetActiveRecursively(true);
        ponto_5.SetActiveRecursively(false);
        ponto_6.SetActiveRecursively(false);
    }

    public virtual void Liberar_Chave_3()
    {
        ponto_1.SetActiveRecursively(false);
        ponto_2.SetActiveRecursively(false);
        ponto_3.SetActiveRecursively(false);
        ponto_4.SetActiveRecursively(false);
        ponto_5.SetActiveRecursively(true);
        ponto_6.SetActiveRecursively(false);
    }

    public virtual void Liberar_Chave_4()
    {
        ponto_1.SetActiveRecursively(false);
        ponto_2.SetActiveRecursively(true);
        ponto_3.SetActiveRecursively(false);
        ponto_4.SetActiveRecursively(false);
        ponto_5.SetActiveRecursively(false);
        ponto_6.SetActiveRecursively(false);
    }

    public virtual void Liberar_Chave_5()
    {
        ponto_1.SetActiveRecursively(false);
        ponto_2.SetActiveRecursively(false);
        ponto_3.SetActiveRecursively(false);
        ponto_4.SetActiveRecursively(false);
        ponto_5.SetActiveRecursively(false);
        ponto_6.SetActiveRecursively(false);
    }

    public virtual void Liberar_Chave_6()
    {
        ponto_1.SetActiveRecursively(false);
        ponto_2.SetActiveRecursively(false);
        ponto_3.SetActiveRecursively(false);
        ponto_4.SetActiveRecursively(false);
        ponto_5.SetActiveRecursively(false);
        ponto_6.SetActiveRecursively(false);
    }

}
