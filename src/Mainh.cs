/*
 * Drives a menu with an exit prompt, a mode panel for each of four modes and three levels per
 * mode. Each ModeXlevelY handler sets exactly one of twelve static flags and clears the rest,
 * shows the loading panel and starts Loadingg by name. Loadingg shows an interstitial ad, hides
 * all mode panels, waits two seconds and loads the scene whose index matches the set flag.
 * Navigation runs from Startpanel to SelectLevel through Playy, and from SelectLevel to a mode
 * panel through Mode1 to Mode4. Backbuton and BackTostartPanel lead back.
 */
using UnityEngine;
using System.Collections;

public class Mainh : MonoBehaviour
{



	public GameObject Startpanel;
	public GameObject ButtonSoundd;
	public GameObject Loadingpanel;
	public GameObject SelectLevel;



	/// <summary>
	/// Exactly one flag is true after any ModeXlevelY call; flag n selects scene index n.
	/// </summary>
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
	public static bool eleven;
	public static bool twelve;

	public GameObject firstmode;
	public GameObject secondmode;
	public GameObject thirdmode;
	public GameObject fourthmode;

	
	public GameObject ExitPanel;


	
	// Use this for initialization
	void Start ()
	{

	}
	void Update()
	{
		
		// KeyCode.Escape also reports the Android back button; the exit prompt stays up until
		// YesExit or NoExit.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ExitPanel.SetActive (true);
			
		}
		
	}
	
	
	public void YesExit()
	{
		
		Application.Quit ();
		
	}
	
	/// <summary>
	/// Closes the prompt; Update reopens it on the next Escape press.
	/// </summary>
	public void NoExit()
	{
		ExitPanel.SetActive (false);
		
		
		
	}




	/// <summary>
	/// ButtonSoundd is switched on here and off by the other navigation handlers.
	/// </summary>
	public void BtnSound ()
	{   
	
		ButtonSoundd.SetActive (true);
		
	}
	public void BackTostartPanel ()
	{	
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (true);
		SelectLevel.SetActive (false);
		
		
	}
		/// <summary>
		/// Opens level selection from the start panel, the step before any Mode handler.
		/// </summary>
		public void Playy ()
	{
		SelectLevel.SetActive (true);
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (false);
		
		
		
		
	}
	
	public void RAte ()
	{   
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game3");
	}
	
	public void More ()
	{
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}



	/// <summary>
	/// Mode1 to Mode4 each swap SelectLevel for one mode panel; Backbuton reverses any of them.
	/// </summary>
	public void Mode1()
	{
		SelectLevel.SetActive (false);

		firstmode.SetActive (true);
	}
	public void Mode2()
	{
		SelectLevel.SetActive (false);
		
		secondmode.SetActive (true);
	}
	public void Mode3()
	{
		SelectLevel.SetActive (false);
		
		thirdmode.SetActive (true);
	}
	public void Mode4()
	{
		SelectLevel.SetActive (false);
		
		fourthmode.SetActive (true);
	}
	

	/// <summary>
	/// Scene index for mode m, level l is 3 × (m − 1) + l; here mode 1, level 1 gives scene 1.
	/// </summary>
	public void Mode1level1()
	{
		one = true;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;

		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode1level2()
	{
		one = false;
		two = true;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode1level3()
	{
		one = false;
		two = false;
		three = true;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	/// <summary>
	/// Mode 2, level 1 gives 3 × 1 + 1 = 4, so flag four.
	/// </summary>
	public void Mode2level1()
	{
		one = false;
		two = false;
		three = false;
		four = true;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;

		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode2level2()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = true;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}

	public void Mode2level3()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = true;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode3level1()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = true;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	/// <summary>
	/// Mode 3, level 2 gives 3 × 2 + 2 = 8, so flag eight.
	/// </summary>
	public void Mode3level2()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = true;
		nine = false;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode3level3()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = true;
		ten = false;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode4level1()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = true;
		eleven = false;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	public void Mode4level2()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = true;
		twelve = false;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	/// <summary>
	/// Mode 4, level 3 is the highest, 3 × 3 + 3 = 12.
	/// </summary>
	public void Mode4level3()
	{
		one = false;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		seven = false;
		eight = false;
		nine = false;
		ten = false;
		eleven = false;
		twelve = true;
		
		Loadingpanel.SetActive (true);
		StartCoroutine ("Loadingg");
		
	}
	/// <summary>
	/// Hides every mode panel rather than tracking which one is open.
	/// </summary>
	public void Backbuton()
	{
		firstmode.SetActive (false);
		secondmode.SetActive (false);		
		thirdmode.SetActive (false);		
		fourthmode.SetActive (false);		
		SelectLevel.SetActive (true);
	}
	/// <summary>
	/// Started by name, which is the form StopCoroutine with a string can match.
	/// </summary>
	IEnumerator Loadingg ()
	{
		
		ConsoliAds.Instance.ShowInterstitial (1);
		// The mode panels go away before the two-second wait, leaving the loading panel showing.
		firstmode.SetActive (false);
		secondmode.SetActive (false);		
		thirdmode.SetActive (false);		
		fourthmode.SetActive (false);
		yield return new WaitForSeconds (2f);
		
		// Flags are read after the wait, so they hold whatever the last ModeXlevelY call set.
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
		if (eleven) {
			Application.LoadLevel (11);
		}
		if (twelve) {
			Application.LoadLevel (12);
		}
		StopCoroutine("Loadingg");
		
	}
}
