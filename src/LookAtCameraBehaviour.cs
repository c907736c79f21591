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
        Camera camera = Camera.main;
        if (camera != null)
            transform.LookAt(new Vector3(camera.transform.position.x, transform.position.y, camera.transform.position.z));
    }

}
