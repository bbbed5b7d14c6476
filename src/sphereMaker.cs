/*
 * In Awake, spreads numberOfPoints copies of mySphere evenly over a sphere of radius scale centred
 * on the world origin, tinted magenta at half alpha. Awake gets unit-sphere points from
 * GetPointsOnSphere, scales each, then names, tints and parents the copy. Running in Awake means
 * the shell exists before any Start runs.
 */
using UnityEngine;

public class SphereMaker : MonoBehaviour
{
    Color myColor;
    

    int count;
    int innerCount;

    int numberOfPoints = 128;
    public float scale = 10f;
    Renderer myRenderer;
    public GameObject mySphere;

    public GameObject[] allMySpawns;     // not currently used

    void Awake()
    {
        myColor.a = 0.5f;
        myColor = new Color(1, 0, 1, 0.5f); // 0.25 was too too to show. 


        

        foreach (var point in GetPointsOnSphere(numberOfPoints))
            {
            GameObject ball = Instantiate(mySphere, point * scale, Quaternion.identity);    
            ball.gameObject.name = "sphere" + count;                                        
            // Reading .material gives this renderer its own material instance, so tinting one copy
            // leaves the prefab and the other copies alone.
            ball.gameObject.GetComponent<Renderer>().material.color = myColor;              
            ball.transform.parent = transform;                                              
                                                                                            

            count++;
            }

        
    }

    /// <summary>
    /// Builds a golden-angle spiral: y steps evenly from near -1 to near 1 while phi turns about
    /// 2.4 radians per point, and r keeps each point on the unit sphere.
    /// </summary>
    Vector3[] GetPointsOnSphere(int nPoints)
    {
        var n = (float)nPoints;
        var pts = new Vector3[nPoints];

        var inc = Mathf.PI * (3 - Mathf.Sqrt(5));    //PI is a constant no matter where or on what platform, or device  
        // n is a float, so this is float division. With 128 points off is 0.015625, and y runs
        // from -0.9921875 to 0.9921875.
        var off = 2 / n;

        for (var k = 0; k < nPoints; k++)
        {
            var y = k * off - 1 + (off / 2);
            var r = Mathf.Sqrt(1 - y * y);
            var phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }

        return pts;
    }
}
