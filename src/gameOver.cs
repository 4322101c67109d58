/*
 * Requests a banner and, two seconds later, an interstitial, then reloads the scene and shows an
 * interstitial on hitting "engel".
 */
using UnityEngine;

public class gameOver : MonoBehaviour
{
    public AdmobSample admob;
    public static bool interstital;

    void Start()
    {
        interstital = false;
        // Invoke finds the method by its name string, so renaming RequestInterstital stops the
        // call.
        Invoke("RequestInterstital", 2.0f);
        admob.RequestBanner();
    }

    private void Update()
    {

    }

  void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "engel")
        {
            Application.LoadLevel(Application.loadedLevel);
            admob.ShowInterstitial();

        }
    }

    void RequestInterstital()
    { 
     admob.RequestInterstitial();
    }
}
