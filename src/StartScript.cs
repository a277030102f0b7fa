/*
 * On scene start, this sets time back to normal speed in case an earlier pause left it at 0, and
 * hides every object in multipleitem.
 */
using UnityEngine;

public class StartScript : MonoBehaviour
{

    public GameObject[] multipleitem;

    void Start()
    {
        Time.timeScale = 1f;
        for (int i = 0; i < multipleitem.Length; i++)
        {
            multipleitem[i].SetActive(false);

        }
    }

    void Update()
    {
    }
}
