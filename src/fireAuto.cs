/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class fireAuto : MonoBehaviour
{
    void Start()
    {
	}

    void Update()
    {
	}
}
