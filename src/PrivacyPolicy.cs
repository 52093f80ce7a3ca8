/*
 * Shows the privacy-policy dialogue at launch until it is dismissed once; every button closes it
 * and saves policyshow as 1, so later runs keep it hidden.
 */
using UnityEngine;

public class PrivacyPolicy : MonoBehaviour {

    // Use this for initialization
    public GameObject privacyPolicyDialogue;
   
    void Start () {
        if(PlayerPrefs.GetInt("policyshow",0) == 1)
        {
            privacyPolicyDialogue.SetActive(false);
        }
        else
        {
            privacyPolicyDialogue.SetActive(true);
        }
	}
	public void yesClicked()
    {
        privacyPolicyDialogue.SetActive(false);
        PlayerPrefs.SetInt("policyshow", 1);
    }
    public void noClicked()
    {
        privacyPolicyDialogue.SetActive(false);
        PlayerPrefs.SetInt("policyshow", 1);
    }
    public void showPrivacyClicked()
    {
        privacyPolicyDialogue.SetActive(false);
        PlayerPrefs.SetInt("policyshow", 1);
        // Opens the policy page in the system browser after the dialogue has been closed and the
        // flag saved.
        Application.OpenURL("http://studio-games.example/Privacy.html");
      
    }
    public void check()
    {
        Debug.LogError("here");
    }
}
