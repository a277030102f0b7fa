/*
 * Pauses the level at start behind an instruction panel and hides the minimap and robot canvas;
 * OkBtn restores time and shows them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1Instructions : MonoBehaviour {

	public GameObject InstructionPanel,Robotcanvas,minimap;
	public Text InstructiuonText;
	public void OkBtn()
	{
		Time.timeScale = 1;
		InstructionPanel.SetActive(false);
		minimap.SetActive(true);
		Robotcanvas.SetActive(true);
	}
	void Start () 
	{
		Time.timeScale = 0;
		minimap.SetActive(false);
		Robotcanvas.SetActive(false);
		InstructionPanel.SetActive(true);
		// Scenes 1 to 3 and 10 to 12 get their own text; any other scene keeps the text already
		// set on the Text.
		if(Application.loadedLevel ==1 || Application.loadedLevel ==2 || Application.loadedLevel ==3)
		{
			InstructiuonText.text = " Eliminate the Enemy Robots " ;
		}
		if(Application.loadedLevel ==10 || Application.loadedLevel ==11 || Application.loadedLevel ==12)
		{
			InstructiuonText.text = " Shoot down the Enemy Robots " ;
		}


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
