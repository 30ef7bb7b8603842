/*
 * Moves the object with W, A, S and D along its own local axes at speed units per second, keeps
 * its world x and z inside a fixed rectangle, and yaws it with horizontal mouse movement.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public float senstivity = 10;
    public float speed = 10;
    public Vector3 turn;
   // Start is called once before the first execution of Update after the MonoBehaviour is created
   void Start()
   {
    Cursor.lockState = CursorLockMode.Locked;
   }

   // Update is called once per frame
   void Update()
   {
        if(Input.GetKey(KeyCode.W)) {
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
        if(Input.GetKey(KeyCode.S)) {
            transform.Translate(Vector3.back * Time.deltaTime * speed);
        }
        if (Input.GetKey(KeyCode.D)) {
            transform.Translate(Vector3.right * Time.deltaTime * speed);
        }
        if (Input.GetKey(KeyCode.A)) {
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        }
        // Clamping runs after the moves, so each frame ends with z in -1990..370 and x in
        // -1100..1140; for example, z 375 becomes 370, and y is never limited.
        if(transform.position.z >370) {
            transform.position = new Vector3 (transform.position.x, transform.position.y, 370);
        }
         if(transform.position.z < -1990) {
            transform.position = new Vector3 (transform.position.x, transform.position.y, -1990);
        }
        if(transform.position.x > 1140) {
            transform.position = new Vector3 (1140, transform.position.y, transform.position.z);
        }
        if(transform.position.x < -1100) {
            transform.position = new Vector3 (-1100, transform.position.y, transform.position.z);
        }
        // turn.x holds the total yaw in degrees, and only the y angle is set, so pitch and roll
        // stay zero.
        turn.x += Input.GetAxis("Mouse X")*senstivity;
       transform.localRotation = Quaternion.Euler(0,turn.x,0);
   }
}
