/*
 * Runs one driving level in the gameplay scene. Start reads the chosen level number from
 * PlayerPrefs, picks a random car from Mainplayer, points the follow camera at it, and sets the
 * car spawn, trigger object and timer limit for levels 1 to 10; a coroutine then activates the car
 * and the on-screen controls. Update swaps the drive and reverse controls from the gear slider
 * while the HUD is shown. The pause, resume, camera, steering-mode, replay, next-level and
 * main-menu handlers share the bool flags and scalone, which pause clears and resume restores.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gamecntroler : MonoBehaviour
{

    /// <summary>
    /// The car actually driven this session; Start overwrites any assigned value with a random pick
    /// from Mainplayer.
    /// </summary>
    public GameObject Main_player;


    /// <summary>
    /// Candidate cars. Start indexes this with Random.Range(0, Length), so with 3 entries the pick
    /// is 0, 1 or 2; it must not be empty.
    /// </summary>
    public GameObject[] Mainplayer;
    public GameObject[] levelsdata;
    public GameObject lvl1;
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;
    public GameObject lvl6;
    public GameObject lvl7;
    public GameObject lvl8;
    public GameObject lvl9;
    public GameObject lvl10;


    public GameObject[] dumyplayer;
    public GameObject[] arrowsarray;
    public GameObject timemangerobj;
    public GameObject racebtn;
    /// <summary>
    /// Records which camera offset campositionis applied last; true means the distance 7, height 5
    /// default set in Start.
    /// </summary>
    bool campostion;
    public GameObject timerdialog;
    float leveltime;
    /// <summary>
    /// Cleared by btnpause and set true again by Start and resume_game, so together they mark
    /// whether play is running rather than paused.
    /// </summary>
    public bool timeoverchk, levelcompltchk, gameoverchk, pausechk;
    public GameObject btntouch, btnsteering;

    public GameObject handbrakis, imrdrivesign, imgreversesign, imrdrive, imgreverse;
    public Slider slidervalget;
    public GameObject transparentobj, brakebtn;


    public RCCCarControllerV2 rcccnrl;
    /// <summary>
    /// Endfuntion unlocks a level only while this is true and clears it afterwards, so one
    /// completion advances the unlock at most once; Start resets it to false.
    /// </summary>
    public bool levelscompletlist;
    public GameObject rccmaincamera, leftbtn, rateusdilog, rightbtn, sliderobjis, geardriveoptn, steeringoptn, breakoptn, camobjis;
    bool levelstartchk;
    /// <summary>
    /// Level number read from PlayerPrefs in Start; only the values 1 to 10 match a placement
    /// block.
    /// </summary>
    int levelno;
    bool lavalreplycompltchk = true;
    public GameObject pausedialog, gameoverdialog, levlecompletedialog, levleallgamecomplet, timeoverdialog, trigringobj;


    int playerindex;
    public GameObject pausebtn;
    /// <summary>
    /// True while the driving HUD is shown: ScaleChangetoOne sets it and ScaleChangetoZero clears
    /// it. Update adjusts the drive and brake buttons only while it is true.
    /// </summary>
    bool scalone = true;
    void Start()
    {
        campostion = true;
        levelscompletlist = false;

        // GetInt returns 0 when the key is missing. 0 matches none of the level blocks below,
        // which leaves the car at the start position and the timer's LevelTime unchanged.
        levelno = PlayerPrefs.GetInt("levelConditions");

        // Integer Random.Range excludes the upper bound, so every index it returns is valid; with
        // an empty array the next line throws.
        playerindex = Random.Range(0, Mainplayer.Length);
        Main_player = Mainplayer[playerindex];


        // Turns physics on for the chosen car; btnpause makes it kinematic again and resume_game
        // reverses that.
        Main_player.GetComponent<Rigidbody>().isKinematic = false;
        rcccnrl = Main_player.GetComponent<RCCCarControllerV2>();

        // Default follow offset of distance 7 and height 5, matching the campostion-true state of
        // campositionis.
        rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;
        rccmaincamera.GetComponent<RCCCarCamera>().distance = 7;
        rccmaincamera.GetComponent<RCCCarCamera>().height = 5;
        timeoverchk = true;
        levelcompltchk = true;
        gameoverchk = true;
        pausechk = true;
        // startpending starts true, so this runs on the first Start. StartCoroutine runs only up
        // to the first yield, and WaitForSeconds(0) resumes on a later frame, so the level
        // placement below runs first and overrides this position.
        if (startpending)
        {
            Main_player.transform.position = new Vector3(807.92f, 299.6f, -229.79f);
            AdsManager.Instance.hideBanner();
            StartCoroutine(startlevel(0.0f));
        }


        // Mirrors the steering setup in ScaleChangetoOne. A stored choice of true turns on
        // steering wheel control; false leaves it off so the left and right buttons steer.
        // Accelerometer steering stays off either way.
        if (GameManager.instance.setingchose)
        {

            rcccnrl.steeringWheelControl = true;
            rcccnrl.useAccelerometerForSteer = false;
        }
        else
        {
            rcccnrl.steeringWheelControl = false;
            rcccnrl.useAccelerometerForSteer = false;
        }

        // Each block sets the time limit handed to the timeManager, the car's spawn position and
        // yaw, and moves trigringobj to a point for that level. The checks are separate ifs on
        // distinct values, so exactly one block runs for levelno 1 to 10.
        if (levelno == 1)
        {
            leveltime = 90f;
            Main_player.transform.position = new Vector3(-43.32f, 2.78f, 181.899f);
            Main_player.transform.rotation = Quaternion.Euler(0, -90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(-67.065f, 2.676f, 181.647f);

        }
        if (levelno == 2)
        {
            leveltime = 80f;


            Main_player.transform.position = new Vector3(-256.5543f, 2.78f, -23.08f);
            Main_player.transform.rotation = Quaternion.Euler(0, -90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(-273.1042f, 2.676f, -38.02f);
        }
        if (levelno == 3)
        {
            leveltime = 95f;


            Main_player.transform.position = new Vector3(41.54f, 2.78f, -347.0229f);
            Main_player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(72.00386f, 2.676f, -333.651f);
        }
        if (levelno == 4)
        {
            leveltime = 100f;


            Main_player.transform.position = new Vector3(33.57f, 2.78f, -252.39f);
            Main_player.transform.rotation = Quaternion.Euler(0, 180, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(19.75f, 2.676f, -291.9f);
        }
        if (levelno == 5)
        {
            leveltime = 100f;


            Main_player.transform.position = new Vector3(136.71f, 2.78f, -112.381f);
            Main_player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(172f, 2.676f, -178.351f);
        }
        if (levelno == 6)
        {
            leveltime = 110f;


            Main_player.transform.position = new Vector3(234.91f, 2.78f, -246.63f);
            Main_player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(291.91f, 2.676f, -217.02f);
        }
        if (levelno == 7)
        {
            leveltime = 120f;


            Main_player.transform.position = new Vector3(267.68f, 2.78f, -468.2299f);
            Main_player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(317.34f, 2.676f, -479.5699f);
        }
        if (levelno == 8)
        {
            leveltime = 115f;


            Main_player.transform.position = new Vector3(286.01f, 2.78f, -384.02f);
            Main_player.transform.rotation = Quaternion.Euler(0, -90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(272.764f, 2.676f, -347.3818f);
        }
        if (levelno == 9)
        {
            leveltime = 150f;


            Main_player.transform.position = new Vector3(281.84f, 2.78f, 94.36f);
            Main_player.transform.rotation = Quaternion.Euler(0, -90, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(223.65f, 2.676f, 80.8187f);
        }
        if (levelno == 10)
        {
            leveltime = 160f;


            Main_player.transform.position = new Vector3(-275.66f, 2.78f, 116.68f);
            Main_player.transform.rotation = Quaternion.Euler(0, 0, 0);
            timemangerobj.GetComponent<timeManager>().LevelTime = leveltime;
            trigringobj.transform.position = new Vector3(-252.6f, 2.676f, 249.6424f);
        }
    }

    /// <summary>
    /// Activating the camera and clearing startpending here is what lets Update start managing the
    /// drive and brake buttons. The per-level blocks below each do the same three things for levels
    /// 1 to 10: show the car, unpause audio and retarget the camera. For any other levelno the car
    /// is not activated here.
    /// </summary>
    IEnumerator startlevel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        rccmaincamera.SetActive(true);
        startpending = false;
        levelstartchk = true;
        ScaleChangetoOne();

        if (levelno == 1)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;
        }
        if (levelno == 2)
        {
            if (levelstartchk == true)
            {
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

                Main_player.SetActive(true);
            }

        }
        if (levelno == 3)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 4)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 5)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 6)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 7)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 8)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 9)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        if (levelno == 10)
        {
            if (levelstartchk == true)
            {
                Main_player.SetActive(true);
                AudioListener.pause = false;
                rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;

            }

        }
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Flips the stored steering choice and applies the opposite mode at once. The two branches
    /// must stay in step with the matching branches of ScaleChangetoOne, which reapplies the stored
    /// choice whenever the HUD is shown again. Example: with the choice true, this turns off wheel
    /// control, shows leftbtn and rightbtn at scale 0.85 and stores false.
    /// </summary>
    public void btnchoseoptn()
    {
        if (GameManager.instance.setingchose)
        {
            btnsteering.SetActive(true);
            btntouch.SetActive(false);
            rcccnrl.steeringWheelControl = false;
            rcccnrl.useAccelerometerForSteer = false;
            leftbtn.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            rightbtn.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
            GameManager.instance.setingchose = false;
        }

        else
        {
            btnsteering.SetActive(false);
            btntouch.SetActive(true);
            leftbtn.SetActive(false);
            rightbtn.SetActive(false);
            leftbtn.transform.localScale = new Vector3(0, 0, 0);
            rightbtn.transform.localScale = new Vector3(0, 0, 0);
            GameManager.instance.setingchose = true;
            rcccnrl.steeringWheelControl = true;
            rcccnrl.useAccelerometerForSteer = false;
        }
    }
    bool startpending = true;

    void tansparenimg()
    {
        transparentobj.SetActive(true);
    }

    void Update()
    {
        // Reapplied every frame, which keeps the screen locked to landscape-left.
        Screen.orientation = ScreenOrientation.LandscapeLeft;


        // Skipped until startlevel clears startpending, and while scalone is false (HUD hidden),
        // so these buttons do not reappear over dialogs. A slider value of 0 or below shows race
        // with the drive indicators; a value above 0 shows brake with the reverse indicators. For
        // example, 0.4 gives brake at scale 0.6 and race at scale 0.
        if (!startpending)
        {
            if (slidervalget.value <= 0f && scalone == true)
            {
                racebtn.SetActive(true);
                imrdrive.SetActive(true);
                imrdrivesign.SetActive(true);
                imgreverse.SetActive(false);
                imgreversesign.SetActive(false);
                brakebtn.SetActive(false);
                racebtn.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                brakebtn.transform.localScale = new Vector3(0, 0, 0);

            }

            else if (slidervalget.value > 0f && scalone == true)
            {
                imrdrive.SetActive(false);
                imrdrivesign.SetActive(false);
                imgreverse.SetActive(true);
                imgreversesign.SetActive(true);
                racebtn.SetActive(false);
                brakebtn.SetActive(true);
                racebtn.transform.localScale = new Vector3(0, 0, 0);
                brakebtn.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            }
        }
    }

    /// <summary>
    /// Shows the driving HUD and sets scalone so Update resumes. Both SetActive and localScale are
    /// restored because ScaleChangetoZero zeroes both. The steering branch then hides whichever
    /// control set the stored choice does not use.
    /// </summary>
    public void ScaleChangetoOne()
    {
        racebtn.SetActive(true);
        brakebtn.SetActive(true);
        leftbtn.SetActive(true);
        rightbtn.SetActive(true);
        scalone = true;
        timerdialog.SetActive(true);
        pausebtn.SetActive(true);
        handbrakis.SetActive(true);
        racebtn.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        brakebtn.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        leftbtn.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
        rightbtn.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
        pausebtn.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        handbrakis.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        geardriveoptn.SetActive(true);
        breakoptn.SetActive(true);
        sliderobjis.SetActive(true);
        sliderobjis.transform.localScale = new Vector3(1, 1, 1);

        camobjis.SetActive(true);

        if (GameManager.instance.setingchose)
        {
            rcccnrl.steeringWheelControl = true;
            btnsteering.SetActive(false);
            btntouch.SetActive(true);
            leftbtn.SetActive(false);
            rightbtn.SetActive(false);
            leftbtn.transform.localScale = new Vector3(0, 0, 0);
            rightbtn.transform.localScale = new Vector3(0, 0, 0);
            rcccnrl.useAccelerometerForSteer = false;

        }

        else
        {
            btnsteering.SetActive(true);

            rcccnrl.steeringWheelControl = false;
            rcccnrl.useAccelerometerForSteer = false;
            btntouch.SetActive(false);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
            leftbtn.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            rightbtn.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
        }

        pausebtn.SetActive(true);
    }
    /// <summary>
    /// Hides the whole HUD by deactivating it and zeroing its scale. It also clears scalone so
    /// Update leaves the drive and brake buttons alone, and turns off wheel steering.
    /// </summary>
    public void ScaleChangetoZero()
    {
        racebtn.SetActive(false);
        brakebtn.SetActive(false);
        leftbtn.SetActive(false);
        rightbtn.SetActive(false);
        handbrakis.SetActive(false);
        scalone = false;
        timerdialog.SetActive(false);
        btnsteering.SetActive(false);
        btntouch.SetActive(false);
        pausebtn.SetActive(false);
        rcccnrl.steeringWheelControl = false;
        racebtn.transform.localScale = new Vector3(0, 0, 0);
        brakebtn.transform.localScale = new Vector3(0, 0, 0);
        leftbtn.transform.localScale = new Vector3(0, 0, 0);
        rightbtn.transform.localScale = new Vector3(0, 0, 0);
        pausebtn.transform.localScale = new Vector3(0, 0, 0);
        handbrakis.transform.localScale = new Vector3(0, 0, 0);
        sliderobjis.transform.localScale = new Vector3(0, 0, 0);
        sliderobjis.SetActive(false);

        imrdrive.SetActive(false);
        imrdrivesign.SetActive(false);

        imgreverse.SetActive(false);

        imgreversesign.SetActive(false);
        geardriveoptn.SetActive(false);
        breakoptn.SetActive(false);
        camobjis.SetActive(false);
        pausebtn.SetActive(false);
    }

    /// <summary>
    /// Undoes btnpause. It turns physics back on and sets time scale back to 1. It sets the four
    /// flags true again so btnpause accepts the next press, and restores the HUD through
    /// ScaleChangetoOne.
    /// </summary>
    public void resume_game()
    {
        Main_player.GetComponent<Rigidbody>().isKinematic = false;
        Time.timeScale = 1;
        AdsManager.Instance.hideBanner();
        gameoverchk = true;
        levelcompltchk = true;
        timeoverchk = true;
        pausechk = true;
        pausedialog.SetActive(false);
        ScaleChangetoOne();
        AudioListener.pause = false;



    }

    /// <summary>
    /// Alternates between two camera offsets on the same car. The first call after Start goes to
    /// distance 3 and height 16; the next returns to 7 and 5.
    /// </summary>
    public void campositionis()
    {
        if (campostion == true)
        {
            rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;
            rccmaincamera.GetComponent<RCCCarCamera>().distance = 3f;
            rccmaincamera.GetComponent<RCCCarCamera>().height = 16;
            campostion = false;
        }

        else if (campostion == false)
        {
            rccmaincamera.GetComponent<RCCCarCamera>().playerCar = Main_player.transform;
            rccmaincamera.GetComponent<RCCCarCamera>().distance = 7;
            rccmaincamera.GetComponent<RCCCarCamera>().height = 5;
            campostion = true;
        }
    }
    /// <summary>
    /// pausechk makes repeated presses do nothing until resume_game sets it true again. Making the
    /// rigidbody kinematic stops physics from moving the car while the dialog is up.
    /// </summary>
    public void btnpause()
    {
        if (pausechk)
        {
            ScaleChangetoZero();
            AdsManager.Instance.ShowInterstitail();
            AdsManager.Instance.showBanner();
            Main_player.GetComponent<Rigidbody>().isKinematic = true;
            AudioListener.pause = true;
            gameoverchk = false;
            levelcompltchk = false;
            timeoverchk = false;
            pausechk = false;
            // Time scale is not zeroed here; pausedelly does it after its wait.
            StartCoroutine(pausedelly(0.1f));
        }

    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so the dialog is shown and Time.timeScale set to 0 only
    /// after the 0.1 s wait. Zeroing it first would stop the wait from ever finishing.
    /// </summary>
    IEnumerator pausedelly(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        pausedialog.SetActive(true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Time scale goes back to 1 first because the game may be paused at 0. mainmenuadd's 1 s
    /// WaitForSeconds counts scaled time and would otherwise never complete.
    /// </summary>
    public void btnmainmenu()
    {
        Time.timeScale = 1;
        AudioListener.pause = true;
        ScaleChangetoZero();
        StartCoroutine(mainmenuadd(1.0f));
    }


    IEnumerator mainmenuadd(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        int current_level = PlayerPrefs.GetInt("levelConditions");
        PlayerPrefs.SetInt("levelConditions", current_level);
        Application.LoadLevel(0);

    }



    /// <summary>
    /// Advances the stored level by one and reloads scene 2, whose Start reads the new value; for
    /// example, 3 becomes 4. From 10 it becomes 11, which matches none of Start's placement blocks.
    /// </summary>
    public void next_level()
    {
        int nextlevel = PlayerPrefs.GetInt("levelConditions");
        PlayerPrefs.SetInt("levelConditions", nextlevel + 1);
        AdsManager.Instance.hideBanner();
        Application.LoadLevel(2);

    }

    /// <summary>
    /// Keeps the stored level and reloads scene 2, so Start sets up the same level again. Time
    /// scale is global and survives the load, so it is reset to 1 in case this runs while paused.
    /// </summary>
    public void replay_game()
    {


        Time.timeScale = 1;
        AdsManager.Instance.hideBanner();
        AudioListener.pause = true;


        int current_level = PlayerPrefs.GetInt("levelConditions");
        PlayerPrefs.SetInt("levelConditions", current_level);
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Unlocks the next level once. This happens only when Level is 1 to 11, levelscompletlist is
    /// true and the level just played is the highest unlocked one. Example: Level 4 with
    /// levelConditions 4 gives Level 5, while replaying level 2 with Level 4 changes nothing.
    /// Clearing the flag stops a second call from advancing again.
    /// </summary>
    public void Endfuntion()
    {
        if (PlayerPrefs.GetInt("Level") >= 1 && PlayerPrefs.GetInt("Level") <= 11 && levelscompletlist)
        {
            int currentlevelcopmplet = PlayerPrefs.GetInt("Level");
            if (PlayerPrefs.GetInt("levelConditions") == PlayerPrefs.GetInt("Level"))
            {
                PlayerPrefs.SetInt("Level", currentlevelcopmplet + 1);
            }
            levelscompletlist = false;

        }
    }
}
