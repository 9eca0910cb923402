/*
 * Toggles a PlayerPrefs sound flag and relabels the child Text every frame to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundBt : MonoBehaviour
{
    private int isSoundOn;
    private Text text;

    private void Awake()
    {
        text = GetComponentInChildren<Text>();
        // A missing key reads as 0, so the label starts as "sound on".
        isSoundOn = PlayerPrefs.GetInt("isSoundOn");
    }

    // Update is called once per frame
    private void Update()
    {
        if (isSoundOn == 0)
            text.text = "sound on";
        else
            text.text = "sound off";
    }

    public void BtSound()
    {
        if (isSoundOn == 0)
            isSoundOn = 1;
        else
            isSoundOn = 0;

        PlayerPrefs.SetInt("isSoundOn", isSoundOn);
    }
}
