using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marker that pins itself to the player camera's view edge when over 180 units from the player.
/// </summary>
public class OFFSCreen : MonoBehaviour
{
    public Camera[] cam;

    private bool farAway;

    public Transform PlayerQuad;
    public GameObject[] target;


    // Use this for initialization
    void Start()
    {
        PlayerQuad = target[MainmenuScript.LionVsTigerINT].transform;
    }

    // Update is called once per frame
    void Update()
    {
        PlayerQuad = target[MainmenuScript.LionVsTigerINT].transform;
        // Measured from its fixed local offset above its parent, not from last frame's pinned spot.
        gameObject.transform.localPosition = new Vector3(0,46,0);

        float dist = Vector3.Distance(PlayerQuad.position, transform.position);

        if (dist > 180)
        {
            farAway = true;
        }
        else
        {
            farAway = false;
        }
        if (farAway)
        {
            Vector3 pos = cam[MainmenuScript.LionVsTigerINT].WorldToViewportPoint(transform.position);

            pos.x = Mathf.Clamp01(pos.x);
            pos.y = Mathf.Clamp01(pos.y);
            // Clamping z to 0..1 holds the marker on or just past the near plane.
            pos.z = Mathf.Clamp01(pos.z);

            transform.position = cam[MainmenuScript.LionVsTigerINT].ViewportToWorldPoint(pos);
        }
    }
}
