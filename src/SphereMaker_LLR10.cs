/*
 * In Awake, builds a shell of 256 copies of mySphere at radius 10 around the world origin. Each
 * copy is tinted magenta at half alpha through its own material instance and parented here.
 * GetPointsOnSphere supplies unit-sphere points on a golden-angle spiral, which Awake multiplies
 * by 10.
 */
using UnityEngine;

public class SphereMaker_LLR10 : MonoBehaviour
{
    Color myColor;

    int count;
    int innerCount;

    int numberOfPoints = 256;
    float scale = 10f;
    Renderer myRenderer;
    public GameObject mySphere;
    public GameObject[] allMySpawns;     // not currently used

    void Awake()
    {
        myColor = new Color(1, 0, 1, 0.5f); // 0.25 was too too to show. 


        foreach (var point in GetPointsOnSphere(numberOfPoints))
        {
            GameObject ball = Instantiate(mySphere, point * scale, Quaternion.identity);
            ball.gameObject.name = "sphere" + count;
            ball.gameObject.GetComponent<Renderer>().material.color = myColor;
            ball.transform.parent = transform;


            count++;
        }


    }

    Vector3[] GetPointsOnSphere(int nPoints)
    {
        var n = (float)nPoints;
        var pts = new Vector3[nPoints];

        var inc = Mathf.PI * (3 - Mathf.Sqrt(5));    //PI is a constant no matter where or on what platform, or device  
        // With 256 points off is 0.0078125, so y runs from -0.99609375 to 0.99609375 in equal
        // steps. Each point covers about 4.9 square units of the shell.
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
