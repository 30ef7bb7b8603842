using UnityEngine;

public class RandomSpawn : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    public GameObject Monster;
    Vector3[] pos;

    void Start()
    {
        pos = new Vector3[4];
        pos [0] = new Vector3(1109,40,-998);
        pos [1] = new Vector3(-1143,40,-1025);
        pos [2] = new Vector3(-1143,40,1180);
        pos [3] = new Vector3(999,40,1167);
        // First spawn after 5 seconds, then every 30; the method name string must match Spawn.
        InvokeRepeating("Spawn",5,30);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Spawn() {
        // Integer Random.Range excludes the max, so picks index 0 to 3.
        Instantiate(Monster,pos[Random.Range(0,pos.Length)],Quaternion.identity);
    }
}
