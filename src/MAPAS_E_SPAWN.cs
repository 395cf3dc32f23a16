/*
 * Keeps at most one of eight map objects active, chosen by the shared DADOS_SERVIDOR.map index. If
 * criar_conectar.estou_jogando is false at start, the index is reset to 0 and all eight are
 * hidden; while it is true, Update rereads the index every frame and shows map_N for index N,
 * hiding the rest. Index 0 hides every map, and values outside 0 to 8 leave the current activation
 * as it is.
 */
using System;
using UnityEngine;
[Serializable]
public class MAPAS_E_SPAWN : MonoBehaviour
{
    /// <summary>
    /// map_1 to map_8 match DADOS_SERVIDOR.map values 1 to 8; all eight must be assigned, because
    /// every branch writes to each of them.
    /// </summary>
    public GameObject map_1;
    public GameObject map_2;
    public GameObject map_3;
    public GameObject map_4;
    public GameObject map_5;
    public GameObject map_6;
    public GameObject map_7;
    public GameObject map_8;

    public virtual void Start()
    {
        // Checked once only; if estou_jogando turns true later, Update takes over.
        if(!criar_conectar.estou_jogando)
        {
            // Writing 0 here changes the shared index for every other reader of DADOS_SERVIDOR.map
            // too.
            DADOS_SERVIDOR.map = 0;
            map_1.active = false;
            map_2.active = false;
            map_3.active = false;
            map_4.active = false;
            map_5.active = false;
            map_6.active = false;
            map_7.active = false;
            map_8.active = false;
        }
    }

    public virtual void Update()
    {
        // Nothing changes while not playing, so the maps keep whatever state Start or the last
        // playing frame left.
        if(criar_conectar.estou_jogando)
        {
            // These are separate ifs, yet at most one matches per frame since each tests the same
            // value against a different constant.
            if(DADOS_SERVIDOR.map == 0)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = false;
                map_4.active = false;
                map_5.active = false;
                map_6.active = false;
                map_7.active = false;
                map_8.active = false;
            }
            // Each branch sets all eight flags, so a change from map 3 to map 5 turns map_3 off
            // and map_5 on in the same frame; the flags are rewritten every frame even when the
            // index stays the same.
            if(DADOS_SERVIDOR.map == 1)
            {
                map_1.active = true;
                map_2.active = false;
                map_3.active = false;
                map_4.active = false;
                map_5.active = false;
                map_6.active = false;
                map_7.active = false;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 2)
            {
                map_1.active = false;
                map_2.active = true;
                map_3.active = false;
                map_4.active = false;
                map_5.active = false;
                map_6.active = false;
                map_7.active = false;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 3)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = true;
                map_4.active = false;
                map_5.active = false;
                map_6.active = false;
                map_7.active = false;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 4)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = false;
                map_4.active = true;
                map_5.active = false;
                map_6.active = false;
                map_7.active = false;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 5)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = false;
                map_4.active = false;
                map_5.active = true;
                map_6.active = false;
                map_7.active = false;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 6)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = false;
                map_4.active = false;
                map_5.active = false;
                map_6.active = true;
                map_7.active = false;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 7)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = false;
                map_4.active = false;
                map_5.active = false;
                map_6.active = false;
                map_7.active = true;
                map_8.active = false;
            }
            if(DADOS_SERVIDOR.map == 8)
            {
                map_1.active = false;
                map_2.active = false;
                map_3.active = false;
                map_4.active = false;
                map_5.active = false;
                map_6.active = false;
                map_7.active = false;
                map_8.active = true;
            }
        }
    }
}
