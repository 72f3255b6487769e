/*
 * Counts LevelTime down by scaled frame time, so it stands still while timeScale is 0; on the
 * frame it reaches zero, if the controller's timeoverchk is set, it calls ScaleChangetoZero and
 * shows the time-over dialog.
 */
using UnityEngine;

public class timeManager : MonoBehaviour
{
    public float LevelTime;
    public gamecntroler gamecntrol;

    void Update()
    {
        if (LevelTime > 0)
        {
            LevelTime -= Time.deltaTime;
            if (LevelTime <= 0 && gamecntrol.timeoverchk)
            {
                gamecntrol.ScaleChangetoZero();
                gamecntrol.timeoverdialog.SetActive(true);
            }
        }
    }
}
