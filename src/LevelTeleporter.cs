/*
 * Each public method finds the active object named "SUV", moves it to a fixed world position and
 * then loads the scene at build index 1. Only the level-two method also sets a rotation, turning
 * it 90 degrees about the vertical axis.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class LevelTeleporter : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PlaceSuvAndLoadLevelOne()
    {
        // GameObject.Find searches active objects by name. If none is found it returns null, so
        // the chained GetComponent call throws before the scene load is reached.
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(-14.6f, -16, -23.7f);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelTwo()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(-36.41f, -16, -45.1f);
        // Level two is the one placement that also sets yaw; the others leave the current rotation
        // as it is.
        GameObject.Find("SUV").GetComponent<Transform>().rotation = Quaternion.Euler(0, 90, 0);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelThree()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(100, -16, -14);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelFour()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(220.6f, -4.1f, 76.5f);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelFive()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(222.6f, -4.1f, 85.5f);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelSix()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(-192.6f, -16, 92.5f);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelSeven()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(-178.6f, -16, 92.5f);
        SceneManager.LoadScene(1);
    }
    public void PlaceSuvAndLoadLevelEight()
    {
        GameObject.Find("SUV").GetComponent<Transform>().position = new Vector3(-14.6f, -16, -55.5f);
        SceneManager.LoadScene(1);
    }
}
