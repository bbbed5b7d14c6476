using UnityEngine;

public class SphereMaker_LLR40_yellow : MonoBehaviour
{
    Color myColor;
    int count = 0;
    int innerCount = 0;
    int numberOfPoints = 704;
    float scale = 40;
    Renderer myRenderer;

    public GameObject mySphere; //Assign this prefab sphere in the inspector
    public GameObject[] allMySpawns;

    void Awake()
    {
        //Get HSV values of gold, then convert to rgb
        myColor = Color.HSVToRGB(0.10833f, 0.7f, 1);
        myColor.a = 0.5f;

        foreach (Vector3 point in GetPointsOnSphere(numberOfPoints)) //uses the function called below
        {
            //Instantiate a prefab sphere with our sphere point and scale
            GameObject go = Instantiate(mySphere, point * scale, Quaternion.identity);

            //add number to name (makes searching for gameobject easier)
            go.gameObject.name = "sphere" + count.ToString();

            //Change the sphere's color
            go.gameObject.GetComponent<Renderer>().material.color = myColor;
            
            //set the shpere objects parents
            go.transform.parent = this.transform;
            count += 1;
        }
    }

    Vector3[] GetPointsOnSphere(int nPoints)
    {
        float nPointsf = nPoints;

        Vector3[] pts = new Vector3[nPoints];
        float inc = Mathf.PI * (3 - Mathf.Sqrt(5));
        float off = 2 / nPointsf;
        for (int k = 0; k < nPoints; ++k)
        {
            float y = k * off - 1 + (off / 2);
            float r = Mathf.Sqrt(1 - y * y);
            float phi = k * inc;
            pts[k] = new Vector3(Mathf.Cos(phi) * r, y, Mathf.Sin(phi) * r);
        }
        return pts;

    }

}
