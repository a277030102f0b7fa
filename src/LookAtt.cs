/*
 * Turns this object every frame toward the target entry picked by MainmenuScript.LionVsTigerINT,
 * which is mirrored in the static changer.
 */
using UnityEngine;

public class LookAtt : MonoBehaviour {
	Transform Player;
	public GameObject[] target;
	public GameObject[] target2;
	public static int changer;
	 public Transform Targetplayer;
	// Use this for initialization
	void Start () {

		// Values other than 0, 1 or 2 leave changer as it was; target and target2 must each hold
		// at least changer + 1 entries.
		if(MainmenuScript.LionVsTigerINT == 0)
		{
			changer = 0;
		}
		if(MainmenuScript.LionVsTigerINT == 1)
		{
			changer = 1;
		}
		if(MainmenuScript.LionVsTigerINT == 2)
		{
			changer = 2;
		}
		
		
		Player = target [changer].transform;
		Targetplayer = target2 [changer].transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Uses changer from the previous frame; it is re-synced below before Player is chosen.
		Targetplayer = target2 [changer].transform;
		
		float distance = Vector3.Distance( gameObject.transform.position, Targetplayer.position);
		
		
		
		if(MainmenuScript.LionVsTigerINT == 0)
		{
			changer = 0;
		}
		if(MainmenuScript.LionVsTigerINT == 1)
		{
			changer = 1;
		}
		if(MainmenuScript.LionVsTigerINT == 2)
		{
			changer = 2;
		}
		
		
		
		Player = target [changer].transform;
		
		gameObject.transform.LookAt (Player);
		
	}
}
