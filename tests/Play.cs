using System.Linq;
using UnityEngine;

// Starts the example's game afresh, as a player would, and finds what its scenes hold.
static class Play
{
    public static void Fresh(int unlockedLevel)
    {
        // Clears saves left by earlier tests, both in memory and on disk.
        PlayerPrefs.DeleteAll();
        // 0 writes no Level key, as on a new install.
        if (unlockedLevel > 0)
        {
            PlayerPrefs.SetInt("Level", unlockedLevel);
        }
        // These statics outlive each test, so they are reset before the scenes are rebuilt.
        Time.timeScale = 1;
        GameManager.instance.setingchose = false;
        Program.Start();
    }

    // From the menu into a started level: the 3 s of loading, the level's Start, and the frame after it.
    public static gamecntroler Level(int level)
    {
        Fresh(level);
        Program.Run("OpenLevel " + level);
        // 3.1 s is 93 frames: the load after 3 s, the level's Start, and the frame after it.
        Program.Run("wait 3.1");
        return Script<gamecntroler>();
    }

    public static T Script<T>()
    {
        return Engine.objects.Select(o => o.GetComponent<T>()).First(s => s != null);
    }
}
