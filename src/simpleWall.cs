/*
 * Scatters a 10 by 10 by 10 lattice of cube copies, 1000 in all, each with a random rotation and
 * nudged off its grid point by a small integer amount.
 */
using UnityEngine;

public class simpleWall : MonoBehaviour
{
    public GameObject cube;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = -50; i < 50; i = i+10)
        {
            for (int j = -50; j < 50; j = j + 10)
            {
                for (int p = -50; p < 50; p = p + 10)
                {
                    
                    // Int Random.Range(-2, 2) returns -2 to 1, so subtracting it lands each
                    // coordinate from 1 below to 2 above the grid value, e.g. -51 to -48 for i =
                    // -50.
                    cube = Instantiate(cube, new Vector3((i - Random.Range(-2,2)), (j - Random.Range(-2, 2)), (p - Random.Range(-2, 2))),
                                                        Random.rotation);
                }
            }
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
