/*
 * Swings barrierArm back and forth with iTween in an endless loop. Start rotates its local z to
 * 270 degrees over 4 seconds, and on completion iTween calls wapis on this object. wapis rotates
 * back to 200 degrees and names Start as its own completion callback, which restarts the cycle.
 */
using UnityEngine;

public class barrierMove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        iTween.RotateTo(barrierArm, iTween.Hash(
                                  "z", 270.0f,
                                  "time", 4.0f,
                                  "delay", 0.0f,
                                  "isLocal", true,
                                  "easetype", iTween.EaseType.linear,
                                  "oncomplete", "wapis",
                                  "oncompletetarget", gameObject
             ));
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Must be assigned before Start runs, since the first tween targets it immediately.
    /// </summary>
    public GameObject barrierArm;
    public void wapis()
    {

        iTween.RotateTo(barrierArm, iTween.Hash(
                                  "z", 200.0f,
                                  "time", 4.0f,
                                  "delay", 0.0f,
                                  "isLocal", true,
                                  "easetype", iTween.EaseType.linear,
                                  "oncomplete", "Start",
                                  "oncompletetarget", gameObject
             ));
    }
}
