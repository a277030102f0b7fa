/*
 * When the chase car enters this trigger the chase phase ends: the enemy car is destroyed, the
 * enemy robot and the garage's collider switch on, and time freezes behind an instruction panel
 * until OkBtn sets it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChaseTOFight : MonoBehaviour {

	public GameObject EnemyRobot,enemycar,garage;
	public GameObject InstructionPanel;
	public Text InstructiuonText;
	
	public void OkBtn()
	{
		Time.timeScale = 1;
		
		InstructionPanel.SetActive(false);
	}
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "ChaseCar")
		{
		
			garage.GetComponent<BoxCollider>().enabled = true;
			EnemyRobot.SetActive(true);
			Destroy(enemycar);
			Time.timeScale = 0;
			InstructionPanel.SetActive(true);
			InstructiuonText.text = " Transform into robot form and Eliminate the Enemy Robots  " ;
		}
	}
}
