using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The target keeps this object's own height, so it turns only horizontally.
        if (Camera.main != null)
            transform.LookAt(new Vector3(Camera.main.transform.position.x, transform.position.y, Camera.main.transform.position.z));
    }

}
