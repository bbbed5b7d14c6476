/*
 * In Awake, lays 704 copies of mySphere on a radius-40 shell around the world origin, each tinted
 * (1, 0.3, 1) at half alpha. Points come from GetPointsOnSphere's golden-angle spiral on the unit
 * sphere and are scaled by 40. Each copy is then named, tinted through its own material instance
 * and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR40 : MonoBehaviour
{
    Color myColor;

    int count;
    int innerCount;

    int numberOfPoints = 704;
    float scale = 40f;
    Renderer myRenderer;
    public GameObject mySphere;
    public GameObject[] allMySpawns;     // not currently used


    void Awake()
    {
        myColor = new Color(1, 0.3f, 1, 0.5f); // 0.25 was too too to show. 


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
        // 2 / 704 ≈ 0.00284 is the y step. On a radius-40 shell each point covers about 28.6
        // square units, roughly 5.3 units apart.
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
