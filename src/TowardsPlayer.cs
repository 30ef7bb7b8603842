using UnityEngine;

public class TowardsPlayer : MonoBehaviour
{
    public float speed = 42;
    public GameObject Cam;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        // Finds any Camera, not necessarily the player's.
        Camera sceneCamera = FindObjectOfType<Camera>();
        Cam = sceneCamera != null ? sceneCamera.gameObject : null;
        if (Cam == null)
        {
            Debug.LogError("Camera not found in the scene!");
        }
    }

    // Update is called once per frame
    void LateUpdate()
    {
        
        // Null Cam throws here each frame once Start has logged the error.
        Vector3 relativePos = Cam.transform.position - transform.position;
        transform.rotation = Quaternion.LookRotation(relativePos);
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,Cam.transform.position,speed * Time.deltaTime);
    }
}
