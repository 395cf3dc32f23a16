/*
 * Each GUI pass draws a small box in the top-left corner showing the current quality level as
 * text.
 */
using UnityEngine;

public class mostrar_qualidade_ativa : MonoBehaviour
{
    public virtual void OnGUI()
    {
        GUI.Box(new Rect(10, 10, 100, 50), string.Empty + QualitySettings.currentLevel);
    }

}
