/*
 * In Awake, lays 288 copies of mySphere on a radius-20 shell around the world origin. Unit points
 * come from a golden-angle spiral in GetPointsOnSphere and are scaled by 20. Each copy is then
 * named, coloured through its own material instance and parented here.
 */
using UnityEngine;

public class SphereMaker_LLR20_yellow : MonoBehaviour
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
        myColor = Color.HSVToRGB(0.10833f, 0.9f, 1f);
        // HSVToRGB returns alpha 1, so alpha is lowered to 0.5 after building hue 0.10833 at
        // saturation 0.9.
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
            // r is the radius of the horizontal circle at height y. For 288 points the first y is
            // about -0.99653, giving r ≈ 0.083.
            var r = Mathf.Sqrt(1 - y * y);
            var phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }

        return pts;
    }
}
