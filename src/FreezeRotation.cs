/*
 * Restores the Awake-time rotation every LateUpdate, after Update scripts run, keeping its
 * orientation fixed.
 */
using UnityEngine;

public class FreezeRotation : MonoBehaviour
{
    Quaternion rotation;
    void Awake()
    {
        rotation = transform.rotation;
    }
	
    void LateUpdate()
    {
        transform.rotation = rotation;
    }
}
