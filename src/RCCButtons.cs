using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// RCC Buttons.
/// </summary>
public class RCCButtons : MonoBehaviour {

    /// <summary>
    /// This field is static, so it holds the buttons from the most recent Start. hide, show and
    /// CancelInputs throw if no Start has run yet.
    /// </summary>
    static Button[] rccUIButtons;

    // Use this for initialization
    void Start () {
        RCC_UIController[] objects = FindObjectsOfType<RCC_UIController>();
        rccUIButtons = new Button[objects.Length];

        for (int i = 0; i < objects.Length; i++) {
            // Each RCC_UIController object needs a Button, or the loops below fail on null.
            rccUIButtons[i] = objects[i].gameObject.GetComponent<Button>();
        }
    }

    /// <summary>
    /// Hide the specified rccUIButtons.
    /// </summary>
    public static void hide() {
        foreach (Button button in rccUIButtons) {
            button.GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// Show the specified rccUIButtons.
    /// </summary>
    public static void show() {
        foreach (Button button in rccUIButtons) {
            button.GetComponent<Image>().enabled = true;
        }
    }

    /// <summary>
    /// Cancels the inputs.
    /// </summary>
    public static void CancelInputs() {
        foreach (Button button in rccUIButtons) {
            // Setting input to 0 releases any value a held button was still sending.
            button.GetComponent<RCC_UIController>().input = 0f;
        }
    }

}
