/*
 * In Awake, places 256 copies of mySphere over a radius-10 shell around the world origin, using a
 * golden-angle spiral from GetPointsOnSphere. Each copy is coloured through its own material
 * instance, named sphere0 upward and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR10_yellow : MonoBehaviour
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
        myColor = Color.HSVToRGB(0.10833f, 0.95f, 1f);
        // HSVToRGB returns an opaque colour (hue 0.10833, saturation 0.95, full value), so alpha
        // is set to 0.5 afterwards.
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
            // The off/2 shift keeps the first and last points just inside the poles, so no point
            // sits exactly on a pole where r would be 0.
            var y = k * off - 1 + (off / 2);
            var r = Mathf.Sqrt(1 - y * y);
            var phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }

        return pts;
    }
}
