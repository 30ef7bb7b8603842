using UnityEngine;

public class BulletMovement : MonoBehaviour
{
    public float speed = 100;
    public float bulletLife = 4;
   // Start is called once before the first execution of Update after the MonoBehaviour is created
   void Start()
   {
        Destroy(gameObject, bulletLife);
   }

   // Update is called once per frame
   void Update()
   {
        transform.Translate(Vector3.forward* speed *Time.deltaTime);
   }
}
