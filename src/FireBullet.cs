/*
 * On each Q key press, spawns a copy of bulletPrefab at this object's position and rotation, then
 * plays clip once through source.
 */
using UnityEngine;

public class FireBullet : MonoBehaviour
{
    public GameObject bulletPrefab;
    public AudioClip clip;
    public AudioSource source;
   // Update is called once per frame
   void Update()
   {
       if(Input.GetKeyDown(KeyCode.Q)) {
           Instantiate(bulletPrefab, transform.position, transform.rotation);
           source.PlayOneShot(clip);
       }
   }
}
