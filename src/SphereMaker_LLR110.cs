/*
 * In Awake, covers a radius-110 shell around the world origin with 2304 copies of mySphere, each
 * white at half alpha and enlarged to 1.6. GetPointsOnSphere supplies golden-angle spiral points
 * on the unit sphere, which are scaled by 110. Each copy is named, tinted through its own material
 * instance and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR110 : MonoBehaviour
{
    Color myColor;

    int count;
    int innerCount;

    int numberOfPoints = 2304;
    float scale = 110f;
    Renderer myRenderer;
    public GameObject mySphere;
    public GameObject[] allMySpawns;     // not currently used

    void Awake()
    {
        myColor = new Color(1, 1, 1, 0.5f);


        foreach (var point in GetPointsOnSphere(numberOfPoints))
        {
            GameObject ball = Instantiate(mySphere, point * scale, Quaternion.identity);
            ball.gameObject.name = "sphere" + count;
            ball.gameObject.GetComponent<Renderer>().material.color = myColor;
            ball.transform.parent = transform;
            Vector3 ballScale = new Vector3(1.6f, 1.6f, 1.6f);
            // Set after parenting, so 1.6 is relative to this object's scale.
            ball.transform.localScale = ballScale;


            count++;
        }


    }

    Vector3[] GetPointsOnSphere(int nPoints)
    {
        var n = (float)nPoints;
        var pts = new Vector3[nPoints];

        var inc = Mathf.PI * (3 - Mathf.Sqrt(5));    //PI is a constant no matter where or on what platform, or device  
        // 2 / 2304 ≈ 0.00087 is the y step. On a radius-110 shell each point covers about 66
        // square units, roughly 8 units apart.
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
