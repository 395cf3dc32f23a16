/*
 * Tracks a persistent zombie kill count, derives a badge level from it every frame, and announces
 * each level once. Start loads the counters and the per-level "already announced" flags from
 * PlayerPrefs. Update clamps the badge level to 1–10 and recomputes it from the kill count. While
 * a network session is active, it broadcasts two messages to every active GameObject for each
 * newly reached level, then saves that level's flag so it fires only once across sessions. Other
 * scripts call the two public increment methods, which save the new value right away.
 */
using UnityEngine;

[System.Serializable]
public class ZOMBIES_KILLED_AND_BADGE : MonoBehaviour
{
    [System.NonSerialized]
    public static int zombies_killed;
   /// <summary>
   /// Instance copy of badge_level. Update rewrites it every frame, so it mirrors the static value
   /// on this component.
   /// </summary>
   public int badge_level_DB;
    [System.NonSerialized]
   public static int time_survived;

    /// <summary>
    /// One flag per level: 0 means that level's messages have not been sent yet, and 1 means they
    /// have. Each flag is saved under "PREF_pode_efeito_level_N". A flag stays 1 for good, because
    /// nothing here sets it back to 0.
    /// </summary>
    public int pode_efeito_level_1;
    public int pode_efeito_level_2;
    public int pode_efeito_level_3;
    public int pode_efeito_level_4;
    public int pode_efeito_level_5;
    public int pode_efeito_level_6;
    public int pode_efeito_level_7;
    public int pode_efeito_level_8;
    public int pode_efeito_level_9;
    public int pode_efeito_level_10;

    /// <summary>
    /// Gives the instance copy a starting value of 1, the lowest level the clamp in Update allows.
    /// </summary>
    public ZOMBIES_KILLED_AND_BADGE()
    {
        badge_level_DB = 1;
    }

    [System.NonSerialized]
    public static int badge_level = 1;

    void Update ()
    {

        if ( Input.GetButton ("1") )
        {
        }



        // If there is no saved value, GetInt returns 0, and this raises it to 1. Values above 10
        // are capped at 10.
        if ( badge_level <= 1) badge_level = 1;

        if ( badge_level >= 10) badge_level = 10;


       // The copy is taken after the clamp but before the threshold checks below. It therefore
       // holds the level as it stood before this frame's recomputation.
       badge_level_DB = badge_level;

        // Each branch runs from its threshold up, in order, so the last one reached sets the level
        // and every level passed sends its messages. Thresholds: 0, 10, 30, 60, 120, 300, 600,
        // 1000, 1500, 2000. For example, 45 kills gives level 3 and 2000 or more gives 10.
        if ( zombies_killed >= 0) 
        {
            // Kill counts are never lowered here, so this branch is always reached. It resets the
            // level to 1 before the higher checks raise it again.
            badge_level = 1;

			// Broadcasts happen only while acting as server or client. Offline play still updates
			// the level but sends nothing and leaves the flag at 0. The flag is then picked up by
			// the first networked frame.
			if(Network.isServer || Network.isClient){

				// The flag stops the broadcast from repeating every frame. Several levels can fire
				// in the same frame. For example, loading 45 kills with all flags at 0 sends level
				// 1, 2 and 3 messages in that order.
				if(pode_efeito_level_1 == 0 )
				{
					
					// This collects the active GameObjects. DontRequireReceiver lets objects with
					// no matching method ignore the message without an error.
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_1_achieved", SendMessageOptions.DontRequireReceiver);

					// The flag is set and saved right after the first broadcast. Later frames, and
					// later sessions after Start reloads it, skip this level.
					pode_efeito_level_1 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_1", pode_efeito_level_1); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					// The scene is searched again instead of reusing the earlier array. This
					// second message reaches objects as they exist after the first broadcast was
					// handled.
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
					for (int i = 0; i < objetos_de_novo.Length; i++)
						objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1", SendMessageOptions.DontRequireReceiver);
				}
				
			}

        }

        if ( zombies_killed >= 10 ) 
        {
            // Each later branch follows the same pattern as level 1. Only the threshold, the flag
            // field, the pref key and the level number in both message names change.
            badge_level = 2;

			if(Network.isServer || Network.isClient){ 
				
				if(pode_efeito_level_2 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_2_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_2 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_2", pode_efeito_level_2); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
					for (int i = 0; i < objetos_de_novo.Length; i++)
						objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2", SendMessageOptions.DontRequireReceiver);
				}
				
			}
        }

        if ( zombies_killed >= 30 ) 
        {
            badge_level = 3;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_3 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_3_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_3 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_3", pode_efeito_level_3); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3", SendMessageOptions.DontRequireReceiver);
				}
				
			}

        }

        if ( zombies_killed >= 60 ) 
        {
            badge_level = 4;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_4 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_4_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_4 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_4", pode_efeito_level_4); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4", SendMessageOptions.DontRequireReceiver);
				}
				
			}
        }

        if ( zombies_killed >= 120 ) 
        {
            badge_level = 5;

			if(Network.isServer || Network.isClient){ 
				
				if(pode_efeito_level_5 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_5_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_5 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_5", pode_efeito_level_5); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5", SendMessageOptions.DontRequireReceiver);
				}
				
			}

        }

        if ( zombies_killed >= 300 ) 
        {
            badge_level = 6;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_6 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_6_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_6 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_6", pode_efeito_level_6); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_6", SendMessageOptions.DontRequireReceiver);
				}
				
			}

        }
        
        if ( zombies_killed >= 600 ) 
        {
            badge_level = 7;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_7 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_7_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_7 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_7", pode_efeito_level_7); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_7", SendMessageOptions.DontRequireReceiver);
				}
				
			}

        }

        if ( zombies_killed >= 1000 ) 
        {
            badge_level = 8;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_8 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_8_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_8 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_8", pode_efeito_level_8); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_8", SendMessageOptions.DontRequireReceiver);
				}
				
			}
           
        }

        if ( zombies_killed >= 1500 ) 
        {
            badge_level = 9;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_9 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_9_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_9 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_9", pode_efeito_level_9); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_9", SendMessageOptions.DontRequireReceiver);
				}
				
			}

        }

        if ( zombies_killed >= 2000 ) 
        {
            // At 2000 or more kills every branch has run. The clamp at the top of the next frame
            // keeps the value at 10.
            badge_level = 10;

			if(Network.isServer || Network.isClient){
				
				if(pode_efeito_level_10 == 0 )
				{
					
					GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
					
					for (int i = 0; i < objetos.Length; i++)
						objetos[i].SendMessage("level_10_achieved", SendMessageOptions.DontRequireReceiver);

					pode_efeito_level_10 = 1;
				PlayerPrefs.SetInt("PREF_pode_efeito_level_10", pode_efeito_level_10); 
					Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");
					GameObject[] objetos_de_novo = (GameObject[])FindObjectsOfType(typeof(GameObject));
				
				for (int i = 0; i < objetos_de_novo.Length; i++)
					objetos_de_novo[i].SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_10", SendMessageOptions.DontRequireReceiver);
				}
				
			}
        }
    }

    void Start ()
    {
        // GetInt without a default returns 0 if the key is missing, so a first run starts with 0
        // kills.
        zombies_killed = PlayerPrefs.GetInt ("PREF_ZOMBIES_KILLED");
        // The saved level is only a starting value. The first Update replaces it with the level
        // derived from zombies_killed.
        badge_level    = PlayerPrefs.GetInt ("PREF_BADGE_LEVEL");
        time_survived = PlayerPrefs.GetInt ("pref_timer_GLOBAL");


        // With a default of 0, levels never saved count as not yet announced. Update will
        // broadcast them once their thresholds are met while networked.
        pode_efeito_level_1 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_1", 0);
        pode_efeito_level_2 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_2", 0);
        pode_efeito_level_3 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_3", 0);
        pode_efeito_level_4 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_4", 0);
        pode_efeito_level_5 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_5", 0);
        pode_efeito_level_6 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_6", 0);
        pode_efeito_level_7 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_7", 0);
        pode_efeito_level_8 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_8", 0);
        pode_efeito_level_9 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_9", 0);
        pode_efeito_level_10 = PlayerPrefs.GetInt ("PREF_pode_efeito_level_10", 0);
    }

    /// <summary>
    /// Increments the shared count and saves it at once, so the total survives a restart. Update
    /// uses the new count on its next frame, which may cross a threshold.
    /// </summary>
    public void aumentar_zombies_killed()
    {
        zombies_killed ++;
        PlayerPrefs.SetInt ("PREF_ZOMBIES_KILLED", zombies_killed);
    }
    /// <summary>
    /// Increments and saves under "PREF_BADGE_LEVEL", the key Start reads. Update recomputes
    /// badge_level from zombies_killed every frame, so the raised value holds in memory only until
    /// the next Update.
    /// </summary>
    public void aumentar_badge_level()
    {
        badge_level ++;
        PlayerPrefs.SetInt ("PREF_BADGE_LEVEL", badge_level);
    }

}
