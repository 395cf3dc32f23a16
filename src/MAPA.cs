using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class MAPA : MonoBehaviour
{
    public int ROUND_ONLINE;
    public GameObject logo;
    public GameObject store_glow;
    public GameObject store_glow2;
    public bool pode_dar_som_ROUND_ONLINE;
    public bool pode_dar_som_ROUND_OFFLINE;
    public bool var_PODE_LIGAR_LUZES_CENARIO;

    public MAPA()
    {
        pode_dar_som_ROUND_ONLINE = true;
        pode_dar_som_ROUND_OFFLINE = true;
    }

    // Use this for initialization
    public virtual void Start()
    {
        pode_dar_som_ROUND_ONLINE = true;
        pode_dar_som_ROUND_OFFLINE = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Polled every frame. Each flag lets its state change run only once, and each handler
        // re-arms the other flag.
        ROUND_ONLINE = DADOS_SERVIDOR.STRIPERS_ON;
        // Nothing happens until PODE_LIGAR_LUZES_CENARIO has been called. Values other than 0 and
        // 1 change nothing.
        if(ROUND_ONLINE == 1 && pode_dar_som_ROUND_ONLINE && var_PODE_LIGAR_LUZES_CENARIO)
            FUNCAO_SOM_ROUND_ONLINE();
        if(ROUND_ONLINE == 0 && pode_dar_som_ROUND_OFFLINE && var_PODE_LIGAR_LUZES_CENARIO)
            StartCoroutine(FUNCAO_SOM_ROUND_OFFLINE());
    }

    public virtual void FUNCAO_SOM_ROUND_ONLINE()
    {
        // set logo ativo...
        logo.active = true;
        store_glow.active = false;
        store_glow2.active = false;
        pode_dar_som_ROUND_OFFLINE = true;
        pode_dar_som_ROUND_ONLINE = false;
    }

    public virtual IEnumerator FUNCAO_SOM_ROUND_OFFLINE()
    {
        logo.active = false;
        pode_dar_som_ROUND_ONLINE = true;
        // The flags flip before the wait, so Update cannot start a second coroutine during the 3
        // s. If the round goes online during the wait, the glows stay off.
        pode_dar_som_ROUND_OFFLINE = false;
        yield return new WaitForSeconds(3);
        if (ROUND_ONLINE == 0)
        {
        store_glow.active = true;
        store_glow2.active = true;
        }
    }

    public virtual void PODE_LIGAR_LUZES_CENARIO()
    {
        var_PODE_LIGAR_LUZES_CENARIO = true;
    }
}
