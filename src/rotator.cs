/*
 * Spins this object about all three axes at a rate drawn once per object, between 0.5 and 1.5
 * degrees per second.
 */
using UnityEngine;

public class rotator : MonoBehaviour
{
    float ran;

    // Start is called before the first frame update
    void Start()
    {
        ran = Random.Range(0.5f, 1.5f);

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate((ran * Time.deltaTime), (ran * Time.deltaTime), (ran * Time.deltaTime));
    }
}
