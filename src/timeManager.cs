using UnityEngine;

public class timeManager : MonoBehaviour
{
    public float LevelTime;
}
