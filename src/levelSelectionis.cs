/*
 * Drives the level-select screen. A level opens only if its number is at most the unlocked count
 * stored under "Level", and the choice is saved under "levelConditions" for the gameplay scene to
 * read. Choosing a level sets loadingdone false, which makes Update hide the menus, show and spin
 * the loading graphics, and start loadlevel, which loads scene 2 after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
public class levelSelectionis : MonoBehaviour
{
    public int totalLevels;
    int unlockedLevels;
    public GameObject rotate1, rotate2, loadinitems, firstlvl8, nextlvlsare, backbtnis, previoulvlare, secondlvl16;

    Vector3 postn1;
    int lvlno;
    public GameObject[] levels;
    public GameObject[] locksimg;
    public int selectedlevels;
    bool loadingdone = true;

    void Start()
    {
        loadingdone = true;
        // Writes the stored value back, or 1 when the key is missing, so level 1 is unlocked on
        // first launch.
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level", 1));
    }

    void Update()
    {

        if (loadingdone == false)
        {
            secondlvl16.transform.localScale = Vector3.zero;
            firstlvl8.transform.localScale = Vector3.zero;
            nextlvlsare.SetActive(false);
            backbtnis.SetActive(false);
            previoulvlare.SetActive(false);
            loadinitems.SetActive(true);
            rotate1.transform.Rotate(0, 0, 50 * Time.deltaTime);
            rotate2.transform.Rotate(0, 0, -50 * Time.deltaTime);
            StartCoroutine(loadlevel(3));
        }
    }

    public void OpenLevel(int level)
    {
        lvlno = level;
        if (lvlno <= PlayerPrefs.GetInt("Level"))
        {
            AdsManager.Instance.ShowInterstitail();

            PlayerPrefs.SetInt("levelConditions", lvlno);
            // levels is indexed by the level number itself, so it needs more entries than the
            // highest level passed in.
            levels[lvlno].GetComponent<Button>().enabled = true;
            loadingdone = false;
        }
    }

    IEnumerator loadlevel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Application.LoadLevel(2);
        StartCoroutine(hideloading(1f));
    }

    IEnumerator hideloading(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        loadinitems.SetActive(false);
        loadingdone = true;

    }
}
