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
    bool loadingrot223 = true;

    void Start()
    {
        loadingrot223 = true;
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level", 1));
    }

    void Update()
    {

        if (loadingrot223 == false)
        {
            secondlvl16.transform.localScale = Vector3.zero;
            firstlvl8.transform.localScale = Vector3.zero;
            nextlvlsare.SetActive(false);
            backbtnis.SetActive(false);
            previoulvlare.SetActive(false);
            loadinitems.SetActive(true);
            rotate1.transform.Rotate(0, 0, 50 * Time.deltaTime);
            rotate2.transform.Rotate(0, 0, -50 * Time.deltaTime);
            StartCoroutine(nextmovment1(3));
        }
    }

    public void OpenLevel(int a)
    {
        lvlno = a;
        if (lvlno <= PlayerPrefs.GetInt("Level"))
        {
            AdsManager.Instance.ShowInterstitail();

            PlayerPrefs.SetInt("levelConditions", lvlno);
            levels[lvlno].GetComponent<Button>().enabled = true;
            loadingrot223 = false;
        }
    }

    IEnumerator nextmovment1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Application.LoadLevel(2);
        StartCoroutine(nextmovment23(1f));
    }

    IEnumerator nextmovment23(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        loadinitems.SetActive(false);
        loadingrot223 = true;

    }
}
