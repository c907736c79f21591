using UnityEngine;

public class Communicator : MonoBehaviour {

	/// <summary>
	/// Static fields are reachable from any scene without a reference to this object.
	/// </summary>
	public static string nameCPU;
	public static string namePlayer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Awake() {
		DontDestroyOnLoad(this); 
	}
}
