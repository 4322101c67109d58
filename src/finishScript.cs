/*
 * Ends a level once this object passes a set coordinate for the current scene. Start caches the
 * scene name and finds a gameOver if none was assigned. Each frame, Update checks that name and
 * the scene's position threshold. On a match it stores a PlayerPrefs flag, loads a menu scene and
 * calls ShowInterstitial on the gameOver's admob object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class finishScript : MonoBehaviour
{

    /// <summary>
    /// Cached once in Start, so Update compares against a fixed string; a scene name with no
    /// matching branch never triggers anything.
    /// </summary>
    private string levelname;
    public gameOver gameover;
 

    void Start()
    {

        levelname = Application.loadedLevelName;

        // Only falls back to searching the scene when no gameOver was assigned in the Inspector.
        if (gameover == null)
        {
            gameover = FindObjectOfType<gameOver>();
        }



    }




    void Update()
    {
        // Each branch compares one axis of this object's position with that scene's threshold; in
        // scene1 a z of -400 passes since -400 > -409, while -410 does not.
        if (levelname == "scene1")
        {
            if (this.transform.position.z > -409f)
            {
                // Sets the key for the next scene to 1, and Save writes it to storage before the
                // menu scene loads.
                PlayerPrefs.SetInt("sahne2", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();



            }
        }
     


        if (levelname == "scene2")
        {
            // Uses >= so a z of exactly -242 already counts.
            if (this.transform.position.z >= -242)
            {
                PlayerPrefs.SetInt("sahne3", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();



            }
        }


        if (levelname == "scene4")
        {
            if (this.transform.position.z > 19)
            {
                PlayerPrefs.SetInt("sahne5", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();


            }
        }


        if (levelname == "scene5")
        {


            if (this.transform.position.z > -820)
            {

                PlayerPrefs.SetInt("sahne6", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();

            }
        }



        if (levelname == "scene6")
        {


            if (this.transform.position.z > 200)
            {

                PlayerPrefs.SetInt("sahne7", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();

            }
        }



        if (levelname == "scene7")
        {


            if (this.transform.position.z > 1040)
            {

                PlayerPrefs.SetInt("sahne8", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();

            }
        }


        if (levelname == "scene8")
        {
            // Needs both z above 440 and, nested below, y above 228; z alone is not enough.
            if (this.transform.position.z > 440)
            {
                if (this.transform.position.y > 228)
                {
                    PlayerPrefs.SetInt("sahne9", 1);
                    PlayerPrefs.Save();
                    Application.LoadLevel("levelMenu");
                    gameover.admob.ShowInterstitial();
                }


            }
        }




        if (levelname == "scene10")
        {
            // scene10 sets no key and loads mainMenu instead of levelMenu.
            if (this.transform.position.z > 4998)
            {

                Application.LoadLevel("mainMenu");
                gameover.admob.ShowInterstitial();

            }
        }


        if (levelname == "scene3")
        {
          
            // scene3 tests the x axis with less-than, so the object must move toward negative x
            // past -220.
            if (this.transform.position.x < -220)
            {
                PlayerPrefs.SetInt("sahne4", 1);
                PlayerPrefs.Save();
                 Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();

            }
        }



        if (levelname == "scene9")
        {

            if (this.transform.position.z > 2655.299)
            {
                PlayerPrefs.SetInt("sahne10", 1);
                PlayerPrefs.Save();
                Application.LoadLevel("levelMenu");
                gameover.admob.ShowInterstitial();

            }
        }


    }


}
