// Stand-in for the iTween tween library, outside code that can't be had here: Hash and RotateTo for the keys
// that barrierMove passes. It turns the target's local z angle linearly, then sends "oncomplete" to "oncompletetarget".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    float from, to, time, delay, elapsed;
    string oncomplete;
    GameObject oncompletetarget;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.rotation.eulerAngles.z;
        tween.to = (float)args["z"];
        tween.time = (float)args["time"];
        tween.delay = (float)args["delay"];
        tween.oncomplete = (string)args["oncomplete"];
        tween.oncompletetarget = (GameObject)args["oncompletetarget"];
        tween.elapsed = 0;
        tween.running = true;
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        elapsed += Time.deltaTime;
        // Any easetype key is ignored, so every turn is linear, unlike iTween, which applies it.
        float done = System.Math.Clamp((elapsed - delay) / time, 0, 1);
        Vector3 angles = gameObject.transform.rotation.eulerAngles;
        gameObject.transform.rotation = Quaternion.Euler(angles.x, angles.y, from + (to - from) * done);
        if (done == 1)
        {
            running = false;
            oncompletetarget.SendMessage(oncomplete);
        }
    }
}
