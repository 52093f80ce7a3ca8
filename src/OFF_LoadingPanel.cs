/*
 * Plays a timed progress bar each time its panel is enabled: OnEnable starts the fill and
 * schedules the panel to switch itself off two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class OFF_LoadingPanel : MonoBehaviour {

    public Slider handler;
    public float Value;
    bool SlidervalueStart;
	// Use this for initialization
	void Start ()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (SlidervalueStart)
        {
            if (Value < 0.93f)
            {
                handler.value = Value;
                // Fill rises 0.2 per second, so reaching 0.93 would take about 4.65 seconds; the
                // two-second Invoke hides the panel first, at roughly 0.4.
                Value += Time.deltaTime*0.2f;
            }
            else
            {
                SlidervalueStart = false;
                handler.value = 0f;
                Value = 0f;
                
            }
        }
    }

    void OnEnable()
    {
        SlidervalueStart = true;
        Invoke("OffloadingPanel", 2f);
    }

    void OffloadingPanel()
    {
        handler.value = 0f;
        Value = 0f;
        this.gameObject.SetActive(false);
    }
}
