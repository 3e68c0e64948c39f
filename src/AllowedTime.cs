/*
 * Counts down a level timer each frame while the linked GamePlay's Mode is true, mirroring it on a
 * slider and showing Bomb once three seconds or fewer remain. At zero it starts one delayed
 * coroutine that nearly freezes time, shows the fail dialog and requests an ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
 
using GoogleMobileAds.Api;
public class AllowedTime : MonoBehaviour
 
{
    public float time;
    public GameObject FailDialouge;
    private bool incrementTime;
    private bool adsProblem;
    public GamePlay M;
    public Slider TimeSlider;
    public GameObject Bomb;
   
    
 
    void Start()
    {
       
        adsProblem = false;
       
    }
 
    // Update is called once per frame
    void Update()
    {
        if(M.Mode == true)
        {
            time = time - Time.deltaTime;
            TimeSlider.value = time;
            // adsProblem latches, so the coroutine starts once rather than on every frame that
            // time stays at zero.
            if (time <= 0 && adsProblem == false)
            {
                adsProblem = true;
                time = 0f;
                StartCoroutine("WaitForDelay");
               
            }
            if(time <= 3)
            {
                Bomb.SetActive(true);
            }
        }
    }
    IEnumerator WaitForDelay()
    {
        
        yield return new WaitForSeconds(2f);
        Time.timeScale = 0.00001f;
        FailDialouge.SetActive(true);
       AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();

    }
 
}
