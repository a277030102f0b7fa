/*
 * Counts timer down in scaled seconds and shows it as a whole number, in red below 10. When it
 * runs out, it requests an interstitial ad, shows the game-over panel, hides the text and freezes
 * time.
 */
using UnityEngine;
using UnityEngine.UI;


public class Timer : MonoBehaviour {

    public float timer;
    public Text Text;
    public GameObject gameoverpanel;
	// Use this for initialization
	void Start () {
 
    }
	
	// Update is called once per frame
	void Update () {

        Text.color = Color.white;
        // The "0" format rounds. For example, 9.6 shows as "10", already in red.
        Text.text = timer.ToString("0");
        if (timer >= 0)
        {
            timer -= Time.deltaTime;
        }
        if (timer < 10)
        {
            Text.color = Color.red;
        }
        if (timer < 0)
        {
            ConsoliAds.Instance.ShowInterstitial(3);
            gameoverpanel.SetActive(true);
            Text.enabled = false;
            // Setting timer to 0 and timeScale to 0 keeps later frames out of this branch. Delta
            // time becomes 0, so timer stays at 0, which is not below 0.
            ResetTimer();
        }
	}
    void ResetTimer()
    {
        timer = 0;
        Time.timeScale = 0;
    }
}
