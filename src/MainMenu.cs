/*
 * Runs a start menu that shows the saved "score" and pages between two entries through the static
 * counter, where entry 2 stays locked until PlayerPrefs "car2" equals 2. Unlock spends 500 score
 * to set that key. A Level button raises one static flag, shows the loading panel and starts
 * Loadingg, which shows an interstitial ad, hides level selection, waits two seconds and loads the
 * scene numbered like the flag. BtnSound switches ButtonSoundd on and the other handlers switch it
 * off.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour
{



	public GameObject Startpanel;
	public GameObject ButtonSoundd;
	public GameObject Loadingpanel;
	public GameObject SelectLevel;
	/// <summary>
	/// Current entry; Update keeps it in 1..2 by wrapping 0 to 2 and 3 to 1.
	/// </summary>
	public static int counter;
	public static bool one;
	public static bool two;
	public static bool three;
	public static bool four;
	public static bool five;
	public static bool six;
	public static bool seven;
	public static bool eight;
	public static bool nine;
	public static bool ten;
	public UnityEngine.UI.Text scoretxt;


	private float score;
	public GameObject Playbtn;
	public GameObject unlockbtn;


	
	// Use this for initialization
	void Start ()
	{

		score = PlayerPrefs.GetFloat ("score");
		Startpanel.SetActive (true);
		counter = 1;
		// Static fields survive scene loads, so the flags are cleared on each menu start.
		one = two = three = four = five = six = seven = eight = nine = ten = false;
	}
	
	// Update is called once per frame
	void Update ()
	{  
		score = PlayerPrefs.GetFloat ("score");
		scoretxt.text = ((int)score).ToString();


		// previous from 1 gives 0, shown as 2; Next from 2 gives 3, shown as 1.
		if (counter == 0) {
			counter = 2;						
		}
		if (counter == 1) {
			
			unlockbtn.SetActive (false);
			Playbtn.SetActive (true);
		}
		if (counter == 2) {
			
			// Entry 2 shows Play only after Unlock has stored 2 under "car2"; otherwise it shows
			// the unlock button.
			if (PlayerPrefs.GetInt ("car2") == 2) {
				Playbtn.SetActive (true);
				unlockbtn.SetActive (false);

			} else {
				Playbtn.SetActive (false);
				unlockbtn.SetActive (true);
			}
		}
		if (counter == 3) {
			
			counter = 1;
			
		}
	
		
		
		
	}
	
	public void BtnSound ()
	{   
		
		ButtonSoundd.SetActive (true);
		
	}
	
	public void Playy ()
	{
		
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (false);
		
		
		

		
	}
	
	public void RAte ()
	{   
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game1");
	}
	
	public void More ()
	{
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	
	public void BackTostartPanel ()
	{	
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (true);
		
		
	}
	public void Next ()
	{
		
		ButtonSoundd.SetActive (false);
		// Only moves counter; Update applies the wrap and button visibility on the next frame.
		counter++;  
	}
	public void previous ()
	{
		ButtonSoundd.SetActive (false);
		counter--;
		
	}
	public void StartGame ()
	{
		ButtonSoundd.SetActive (false);
		SelectLevel.SetActive (true);
		
		
		
		
	}
	IEnumerator Loadingg ()
	{
		
		ConsoliAds.Instance.ShowInterstitial (1);
		SelectLevel.SetActive (false);
		yield return new WaitForSeconds (2f);
		
		// Flags are tested in order 1 to 10, calling LoadLevel for each one set.
		if (one) {
			Application.LoadLevel (1);
		}
		if (two) {
			Application.LoadLevel (2);
		}
		if (three) {
			Application.LoadLevel (3);
		}
		if (four) {
			Application.LoadLevel (4);
		}
		if (five) {
			Application.LoadLevel (5);
		}
		if (six) {
			Application.LoadLevel (6);
		}
		if (seven) {
			
			
			
			Application.LoadLevel (7);
		}
		if (eight) {
			
			
			
			Application.LoadLevel (8);
		}
		if (nine) {
			
			
			
			Application.LoadLevel (9);
		}
		if (ten) {
			
			
			
			Application.LoadLevel (10);
		}
		
	}
	public void Level1 ()
	{
		one = true; 
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
		
	}
	public void Level2 ()
	{
		two = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
		
	}
	public void Level3 ()
	{
		three = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
		
		
	}
	public void Level4 ()
	{
		four = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
		
		
	}
	public void Level5 ()
	{
		five = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
		
		
	}
	public void Level6 ()
	{
		six = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
		
		
	}
	public void Level7 ()
	{
		seven = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
	}
	public void Level8 ()
	{
		eight = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
	}
	public void Level9 ()
	{
		nine = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
	}
	public void Level10 ()
	{
		ten = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loadingg ());
	}
	public void Unlock ()
	{
		
		ButtonSoundd.SetActive (false);
		
		
		// Example: score 750 on entry 2 leaves 250 saved and unlocks it; below 500 or on entry 1
		// nothing changes.
		if (score >= 500 & counter == 2) {
			
			score = score - 500;
			PlayerPrefs.SetInt ("car2", 2);
			PlayerPrefs.SetFloat ("score", score);
			
			
		}
	}
}
