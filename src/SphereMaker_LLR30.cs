/*
 * In Awake, builds a radius-30 shell of 320 copies of mySphere around the world origin, each
 * tinted (1, 0.2, 1) at half alpha. GetPointsOnSphere supplies golden-angle spiral points on the
 * unit sphere; Awake scales each by 30, then names, tints and parents the copy.
 */
using UnityEngine;

public class SphereMaker_LLR30 : MonoBehaviour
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
        myColor = new Color(1, 0.2f, 1, 0.5f); // 0.25 was too too to show. 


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
        // With 320 points off is 0.00625 and the first y is -0.996875. Each point covers about 35
        // square units of the shell.
        var off = 2 / n;

        for (var k = 0; k < nPoints; k++)
        {
            var y = k * off - 1 + (off / 2);
            var r = Mathf.Sqrt(1 - y * y);
            // phi advances by the golden angle, about 137.5 degrees, per point, so successive
            // points land far apart around the axis and avoid lining up in columns.
            var phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }

        return pts;
    }
}
