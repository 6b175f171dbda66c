using UnityEngine;

/// <summary>
/// Defines no behaviour, since both Start and Update are empty.
/// </summary>
public class GameplaySystem : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
