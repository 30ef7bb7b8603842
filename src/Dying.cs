using UnityEngine;

public class Dying : MonoBehaviour
{
    public AudioClip clip;
    public AudioSource source;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
       
    }

   // Update is called once per frame
   void Update()
   {
       
   }
   private void OnTriggerEnter(Collider other)
   {
       // Destroys the touching object, then resets the player to a fixed start position.
       Destroy(other.gameObject);
       source.PlayOneShot(clip);
       // Start point; must lie inside the camera's clamp bounds.
       transform.position = new Vector3(-2.23f, 18.57f, -10);
       Debug.Log("You Died :(");
   }
}
