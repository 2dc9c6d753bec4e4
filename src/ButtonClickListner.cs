/*
 * Handles UI button clicks by branching on the clicked object's own name, so one component serves
 * every button: pause, resume, replay, retry, next level, home, store link, fire and scope. Start
 * reads the player, panels and guns from the LevelHandlerScript on the object named
 * "LevelHandler", so that object must exist before any click. Pausing freezes time only after a
 * one-second delay, and resuming cancels that pending call.
 */
using UnityEngine;

public class ButtonClickListner : MonoBehaviour {

   
    GameObject levelhandlerObj;
    GameObject playerObj;
    GameObject pausePanel;
    GameObject hudPanel;
    GameObject gunVieww;
    GameObject m24_gun;

    // Use this for initialization
    void Start () {
      
        levelhandlerObj = GameObject.Find("LevelHandler");
        pausePanel = levelhandlerObj.GetComponent<LevelHandlerScript>().PauseGamePanel;
        playerObj = levelhandlerObj.GetComponent<LevelHandlerScript>().player;
        hudPanel = levelhandlerObj.GetComponent<LevelHandlerScript>().HudPanel;
        gunVieww = levelhandlerObj.GetComponent<LevelHandlerScript>().gunView;
        m24_gun = levelhandlerObj.GetComponent<LevelHandlerScript>().m24_gun;
	

	}
	
	
    void Update()
    {

    }

    
    /// <summary>
    /// Branches on the name of the object this component sits on; a name that matches nothing does
    /// nothing, and "btnPlaye" is matched but also does nothing.
    /// </summary>
    void OnClick()
    {
        if (name == "btnPlaye")
        {

        }
        else if (name == "btnPause")
        {
            playerObj.GetComponent<FPSInputController>().enabled = false;

            hudPanel.SetActive(false);
            pausePanel.SetActive(true);
            HidingGunMethod();
           
            // Time.timeScale is set to 0 only after one second; btnResume cancels this call if it
            // is pressed within that second.
            Invoke("PauseTime", 1);
          
        }
        else if (name == "btnNext")
        {
            // Loads the next scene by build index; unlike the replay and home branches, this one
            // leaves Time.timeScale unchanged.
            Application.LoadLevel(Application.loadedLevel + 1);


        }
        else if (name == "btnMore")
        {

            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
        else if (name == "btnReplay")
        {
            Time.timeScale = 1;
            Application.LoadLevel(Application.loadedLevel);        

        }
        else if (name == "btnRetry")
        {
            Application.LoadLevel(Application.loadedLevel);


        }
        else if (name == "btnReplayPause")
        {
            Time.timeScale = 1;  //if game pause then 
            Application.LoadLevel(Application.loadedLevel);

        }

        else if (name == "btnHome")
        {
            Time.timeScale = 1;
            // Clears the static fire flag so that enemies in later scenes start by patrolling,
            // since their scripts check Gun.isFire.
            Gun.isFire = false;
            Application.LoadLevel(1);
          

        }
        else if (name == "btnResume")
        {
            Time.timeScale = 1;
            playerObj.GetComponent<FPSInputController>().enabled = true;
            gunVieww.SetActive(true);
            pausePanel.SetActive(false);
            hudPanel.SetActive(true);
            // The delayed PauseTime was scheduled on the btnPause object's component, so it has to
            // be cancelled there; otherwise a resume within one second would be undone when time
            // froze.
            GameObject.Find("btnPause").GetComponent<ButtonClickListner>().CancelInvoke("PauseTime");
            m24_gun.SetActive(true);
            print("rr");
        }
        else if (name == "btnFire")
        {
            GameObject.Find("Player").GetComponent<GunHanddle>().Shoot();
        }

        else if (name == "btnScope")
        {
            GameObject.Find("Player").GetComponent<GunHanddle>().Zoom();
        }
    }

    /// <summary>
    /// Disables player movement, clears the gun's zoom flag and hides the rifle; the btnResume
    /// branch turns movement and the rifle back on.
    /// </summary>
    void HidingGunMethod()
    {
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
        m24_gun.GetComponent<Gun>().Zooming = false;        
            m24_gun.SetActive(false);
     
    }


    void PauseTime()
    {
        Time.timeScale = 0;
    }
}
