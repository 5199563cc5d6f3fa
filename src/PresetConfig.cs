using UnityEngine;

[System.Serializable]
public class PresetConfig
{
    public Color fogColor;
}
