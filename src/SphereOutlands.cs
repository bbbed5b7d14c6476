/*
 * Start builds 15 concentric shells of radius 125 to 475, in steps of 25, each holding 1000 peg
 * copies at random points and parented to this object.
 */
using UnityEngine;

public class SphereOutlands : MonoBehaviour
{
    public GameObject peg;
    private GameObject pegChild;

    Color myColor = new Color(1, 1, 1, 0.5f);
    void Start()
    {
        for(int j = 125; j < 500; j += 25)
        {
            // Green drops before each shell spawns, so the first shell gets 0.945 and the
            // fifteenth gets 0.175.
            myColor.g -= 0.055f;

            for (int i = 0; i < 1000; i += 1)
            {
                pegChild = Instantiate(peg, Random.onUnitSphere * j, Quaternion.identity);
                pegChild.transform.parent = gameObject.transform;
                pegChild.gameObject.GetComponent<Renderer>().material.color = myColor;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
