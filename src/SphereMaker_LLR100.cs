/*
 * In Awake, covers a radius-100 shell around the world origin with 2176 copies of mySphere, each
 * tinted (1, 0.9, 1) at half alpha and enlarged to 1.5. Points come from GetPointsOnSphere's
 * golden-angle spiral and are scaled by 100. Each copy is named, tinted through its own material
 * instance and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR100 : MonoBehaviour
{
    Color myColor;

    int count;
    int innerCount;

    int numberOfPoints = 2176;
    float scale = 100f;
    Renderer myRenderer;
    public GameObject mySphere;
    public GameObject[] allMySpawns;     // not currently used

    void Awake()
    {
        myColor = new Color(1, 0.9f, 1, 0.5f);


        foreach (var point in GetPointsOnSphere(numberOfPoints))
        {
            GameObject ball = Instantiate(mySphere, point * scale, Quaternion.identity);
            ball.gameObject.name = "sphere" + count;
            ball.gameObject.GetComponent<Renderer>().material.color = myColor;
            ball.transform.parent = transform;
            Vector3 ballScale = new Vector3(1.5f, 1.5f, 1.5f);
            // Set after parenting, so 1.5 is relative to this object's scale; a parent scaled by 2
            // makes each ball three times its unit size.
            ball.transform.localScale = ballScale;


            count++;
        }


    }

    Vector3[] GetPointsOnSphere(int nPoints)
    {
        var n = (float)nPoints;
        var pts = new Vector3[nPoints];

        var inc = Mathf.PI * (3 - Mathf.Sqrt(5));    //PI is a constant no matter where or on what platform, or device  
        // 2 / 2176 ≈ 0.00092 is the y step. On a radius-100 shell each point covers about 58
        // square units.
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
