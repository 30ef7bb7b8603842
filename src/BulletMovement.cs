using UnityEngine;

public class BulletMovement : MonoBehaviour
{
    public float speed = 100;
    public float bulletLife = 4;
   // Start is called once before the first execution of Update after the MonoBehaviour is created
   void Start()
   {
       
   }

   // Update is called once per frame
   void Update()
   {
        transform.Translate(Vector3.forward* speed *Time.deltaTime);
        // Re-scheduled every frame; later calls replace the timer, so lifetime isn't measured from
        // spawn.
        Destroy(gameObject, bulletLife);
   }
}
