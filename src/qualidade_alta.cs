/*
 * Forces the Good quality level once when this component starts, replacing the current setting.
 */
using UnityEngine;

public class qualidade_alta : MonoBehaviour
{
    public virtual void Start()
    {
        QualitySettings.currentLevel = QualityLevel.Good;
    }

}
