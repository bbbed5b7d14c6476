/*
 * In Awake, covers a radius-100 shell around the world origin with 2176 copies of mySphere
 * enlarged to 1.5. Points come from a golden-angle spiral in GetPointsOnSphere and are scaled by
 * 100. Each copy is named, coloured through its own material instance and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR100_yellow : MonoBehaviour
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
        myColor = Color.HSVToRGB(0.10833f, 0.1f, 1f);
        // Saturation 0.1 at hue 0.10833 gives a near-white tint. HSVToRGB returns alpha 1, so
        // alpha is then set to 0.5.
        myColor.a = 0.5f;


        foreach (var point in GetPointsOnSphere(numberOfPoints))
        {
            GameObject ball = Instantiate(mySphere, point * scale, Quaternion.identity);
            ball.gameObject.name = "sphere" + count;
            ball.gameObject.GetComponent<Renderer>().material.color = myColor;
            ball.transform.parent = transform;
            Vector3 ballScale = new Vector3(1.5f, 1.5f, 1.5f);
            // Applied after parenting, so 1.5 multiplies with this object's own scale.
            ball.transform.localScale = ballScale;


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
            var r = Mathf.Sqrt(1 - y * y);
            var phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }

        return pts;
    }
}
