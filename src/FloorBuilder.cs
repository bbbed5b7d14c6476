// use for producing a lot of tiles. 

using UnityEngine;

public class FloorBuilder : MonoBehaviour
{
    public GameObject tile;

    private GameObject childTile;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = -200; i < 200; i = i + 10)
        {
            for (int j = -200; j < 200; j = j + 10)
            {
                childTile = Instantiate(tile, new Vector3(i, -200, j), Quaternion.identity);
                childTile.transform.parent = transform;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
