/*
 * Hides an assigned GameObject for two seconds at start, then shows it again.
 * deixar_ir_proximo_level starts loading a fixed scene in the background and lets it activate once
 * it is ready.
 */
using UnityEngine;
using System.Collections;

public class pre_load_level : MonoBehaviour
{
    public GameObject solravik_games = null;
    public bool loading;
    public GUISkin skin = null;
    /// <summary>
    /// Holds the handle from the latest load request; it stays null until deixar_ir_proximo_level
    /// runs.
    /// </summary>
    public AsyncOperation async = null;

    public virtual IEnumerator Start()
    {
        solravik_games.active = false;
        loading = true;
        yield return new WaitForSeconds(2);
        pre_load_level_agora();
    }

    public virtual void pre_load_level_agora()
    {
        solravik_games.active = true;
        loading = false;
    }

    public virtual void deixar_ir_proximo_level()
    {
        async = Application.LoadLevelAsync("GAME_ZOMBIES_SCENE_01");
        async.allowSceneActivation = true;
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        // Nothing is drawn, even though a skin is set.
    }

}
