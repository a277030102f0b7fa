/*
 * Runs a menu where Playy opens animal selection, and Lion stores choice 0 in the static
 * LionVsTigerINT, which LookAtt reads, then opens level selection. StartGame(level) shows the
 * loading panel and loads scene index level after three seconds.
 */
using UnityEngine;
using System.Collections;

public class MainmenuScript : MonoBehaviour 
{
	public GameObject Startpanel;
	public GameObject ButtonSoundd;
	public GameObject Loadingpanel;
	public GameObject SelectLevel;
	public GameObject SelectAnimal;

	/// <summary>
	/// Scene index for load; static, so it outlives the menu scene.
	/// </summary>
	public static int count;
	public static int LionVsTigerINT;
	// Use this for initialization
	void Start () 
	{
		Startpanel.SetActive (true);
	}
	
	public void BtnSound()
	{   
		
		ButtonSoundd.SetActive (true);
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
		
	}

	public void RAte()
	{   
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game2");
	}
	
	public void More()
	{
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}
	public void Playy()
	{
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (false);

		SelectAnimal.SetActive (true);
		
		
	}
	public void BackTostartPanel()
	{	
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (true);
		SelectAnimal.SetActive (false);
		
		
	}
	public void StartGame(int level)
	{
		SelectLevel.SetActive (false);
		Loadingpanel.SetActive (true);
		// load reads count only after its three-second wait, so a second StartGame call in that
		// time changes the scene loaded.
		count = level;
		StartCoroutine ("load");

		
			
		
	}
	IEnumerator load()
	{
		yield return new WaitForSeconds (3f);
		Application.LoadLevel (count);
		StopCoroutine ("load");
	}
	public void Lion()
	{
		ButtonSoundd.SetActive (false);
		SelectLevel.SetActive (true);
		SelectAnimal.SetActive (false);
		// The only value set here; LookAtt treats 0 as the first entry of its arrays.
		LionVsTigerINT = 0;


	}
	public void BackTpSelectanimal()
	{
		ButtonSoundd.SetActive (false);
		SelectLevel.SetActive (false);
		SelectAnimal.SetActive (true);
	}
}
