/*
 * In Awake, lays 288 copies of mySphere on a radius-20 shell around the world origin, each tinted
 * (1, 0.1, 1) at half alpha. Unit points come from GetPointsOnSphere's golden-angle spiral; each
 * is scaled by 20, and the copy is named, tinted through its own material instance and parented
 * here.
 */
using UnityEngine;

public class SphereMaker_LLR20 : MonoBehaviour
{
    Color myColor;

    int count;
    int innerCount;

    int numberOfPoints = 288;
    float scale = 20f;
    Renderer myRenderer;
    public GameObject mySphere;
    public GameObject[] allMySpawns;     // not currently used

    void Awake()
    {
        myColor = new Color(1, 0.1f, 1, 0.5f); // 0.25 was too too to show. 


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
        // 2 / 288 ≈ 0.00694 is the y step. Over a radius-20 shell, each point covers about 17
        // square units, roughly 4 units apart.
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
