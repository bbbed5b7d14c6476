/*
 * In Awake, builds a radius-30 shell of 320 copies of mySphere around the world origin from
 * GetPointsOnSphere's golden-angle spiral. Each copy is named by count, coloured through its own
 * material instance and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR30_yellow : MonoBehaviour
{
    Color myColor;

    int count;
    int innerCount;

    int numberOfPoints = 320;
    float scale = 30f;
    Renderer myRenderer;
    public GameObject mySphere;
    public GameObject[] allMySpawns;     // not currently used

    void Awake()
    {
        myColor = Color.HSVToRGB(0.10833f, 0.8f, 1f);
        // HSVToRGB returns an opaque colour (hue 0.10833, saturation 0.8), so alpha is set to 0.5
        // afterwards.
        myColor.a = 0.5f;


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
        var off = 2 / n;

        for (var k = 0; k < nPoints; k++)
        {
            var y = k * off - 1 + (off / 2);
            // Example for 320 points: the first y is -0.996875, so 1 - y² ≈ 0.00624 and r ≈ 0.079,
            // a small ring near the bottom pole.
            var r = Mathf.Sqrt(1 - y * y);
            var phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }

        return pts;
    }
}
