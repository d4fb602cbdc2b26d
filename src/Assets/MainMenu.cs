/*
 * Drives a menu screen by switching the children of this object's transform on and off by index.
 * After Start, a coroutine hides child 1 and shows child 0. paly then moves from child 0 to child
 * 3, each selectCar method records one choice and moves from child 3 to child 2, and the Back
 * methods reverse those steps. The static car flags and the volume copied into
 * LevelSelection.mySound are state read outside this class. The child order under this transform
 * must stay fixed, since every panel is reached only by its index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so the choice outlives this component; Start clears all three, and each select
    /// method leaves exactly one of them true.
    /// </summary>
    public static bool car1;
    public static bool car2;
    public static bool car3;
    public GameObject Car2_L;
    public GameObject Car3_L;

    public AudioClip buttonClick;
    // Use this for initialization
    void Start()
    {
        // A stored "nextLevel" of 11 or more hides Car2_L, and 13 or more also hides Car3_L; a
        // missing key reads as 0, so both stay visible.
        if (PlayerPrefs.GetInt("nextLevel")>=11)
        {
            Car2_L.SetActive(false);
        }
        if (PlayerPrefs.GetInt("nextLevel")>=13)
        {
            Car3_L.SetActive(false);
        }
        car1 = false;
        car2 = false;
        car3 = false;
        // Runs after the flags are reset; the panel swap happens when the coroutine resumes, not
        // inside Start.
        StartCoroutine(LoadingScreen());

        // Removes the large and centre native ads before the two small top ones are shown.
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.DestroyNativeSmallTopCentre();
        
        AdsManager.Instance.ShownativeaddsmallTopRight();
        AdsManager.Instance.ShownativeaddsmallTopLeft();


    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Each Escape press shows child 4 and requests a rewarded video; quitting happens only
            // through exitYes.
            this.transform.GetChild(4).gameObject.SetActive(true);
            Debug.Log("startApp ads testing");
            AdsManager.Instance.ShowApLovinRewardedVideo();
        }
    }


    public void paly()
    {
        AudioSource.PlayClipAtPoint(buttonClick, this.transform.position);
        this.transform.GetChild(0).gameObject.SetActive(false);
        this.transform.GetChild(3).gameObject.SetActive(true);
    }

    IEnumerator LoadingScreen()
    {
        yield return new WaitForSeconds(0f);
        this.transform.GetChild(1).gameObject.SetActive(false);
        Debug.Log("Unity ads testing");
        this.transform.GetChild(0).gameObject.SetActive(true);
        Debug.Log("AdBanner is testing");

    }


    public void selectCar11()
    {
        AudioSource.PlayClipAtPoint(buttonClick, this.transform.position);
        car1 = true;
        car2 = false;
        car3 = false;
        this.transform.GetChild(3).gameObject.SetActive(false);
        this.transform.GetChild(2).gameObject.SetActive(true);
    }

    public void selectCar2()
    {
        AudioSource.PlayClipAtPoint(buttonClick, this.transform.position);
        car1 = false;
        car2 = true;
        car3 = false;
        this.transform.GetChild(3).gameObject.SetActive(false);
        this.transform.GetChild(2).gameObject.SetActive(true);
    }
    public void selectCar3()
    {
        AudioSource.PlayClipAtPoint(buttonClick, this.transform.position);
        car1 = false;
        car2 = false;
        car3 = true;
        this.transform.GetChild(3).gameObject.SetActive(false);
        this.transform.GetChild(2).gameObject.SetActive(true);
    }

    public void BackFromCarSelection()
    {
        AudioSource.PlayClipAtPoint(buttonClick, this.transform.position);
        this.transform.GetChild(3).gameObject.SetActive(false);
        this.transform.GetChild(0).gameObject.SetActive(true);
        //******** APPLOVIN ADD **********
        AdsManager.Instance.ShowAppLovin();
    }

    public void BackFromLevelSelection()
    {
        AudioSource.PlayClipAtPoint(buttonClick, this.transform.position);
        this.transform.GetChild(2).gameObject.SetActive(false);
        this.transform.GetChild(3).gameObject.SetActive(true);
    }
    public void SoundOn()
    {
        Debug.Log("Volume is testing................");
        // Volume 0 shows child 2 under child 0 and hides child 1; SoundOff does the reverse with
        // volume 1.
        AudioListener.volume = 0;
        LevelSelection.mySound = AudioListener.volume;
        this.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);
        this.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);

    }
    public void SoundOff()
    {
        Debug.Log("Volume is testing................");
        AudioListener.volume = 1;
        LevelSelection.mySound = AudioListener.volume;
        this.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        this.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);
    }
    public void exitYes()
    {
        Application.Quit();
    }
    public void exitNo()
    {
        // Reloads scene index 0, so this component starts over and Start clears the car flags
        // again.
        Application.LoadLevel(0);
    }



    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }

    public void share()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }


    public void OpenUrl(string url)
    {
        // Passes the given url straight through, for buttons that supply their own address.
        Application.OpenURL(url);
    }
}
