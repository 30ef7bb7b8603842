using UnityEngine;

public class DetectColision : MonoBehaviour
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
   /// <summary>
   /// Destroys whatever enters the trigger, playing the hit sound first.
   /// </summary>
   private void OnTriggerEnter(Collider other)
   {
       source.PlayOneShot(clip);
       Destroy(other.gameObject);
   }
}
