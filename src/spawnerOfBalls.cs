/*
 * Drops copies of ballChild into a box above the world origin and parents them to this object. A
 * coroutine started in Start drops a few balls every 5 to 19 seconds while drop is true. B toggles
 * drop, which pauses the timed drops without stopping the coroutine. Releasing the left mouse
 * button drops one ball regardless of drop, and L logs the position this object had at Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawnerOfBalls : MonoBehaviour
{
    Camera cam;
    public GameObject ballChild;

    Vector3 myPos;

    bool drop;

    float setEndOfPieceSeconds = 2580f;             // 43 minutes
    // Start is called before the first frame update
    void Start()
    {
        cam = Camera.main;
        myPos = transform.position;
        drop = true;

        // The coroutine is started by name, so renaming waitRandomTime breaks this call only at
        // runtime, not at compile time.
        StartCoroutine("waitRandomTime");
        StartCoroutine("endPieceAutomatically");


    }

    // Update is called once per frame
    void Update()

    {
        if (Input.GetMouseButtonUp(0))
        {
            dropSingleBall();
        }

        if (Input.GetKeyUp(KeyCode.L))
        {
            Debug.Log("myPos: " + myPos);

        }


        if (Input.GetKeyUp(KeyCode.B))
        {
            if (drop == true)
            {
                drop = false;
                Debug.Log("auto ball drop stopped");            // this is very useful for a flourish to end a piece. 
            }
            else
            {
                drop = true;
                Debug.Log("auto ball drop started");
            }
        }


    }

    IEnumerator waitRandomTime()
    {
        while (true)
        {
            // Float Random.Range can return any value from 5 to 19 seconds. The drop flag is
            // checked inside dropBalls after the wait.
            yield return new WaitForSeconds(Random.Range(5f, 19f));
            dropBalls();
        }
    }

    IEnumerator endPieceAutomatically()
    {
        while (true)
        {
            yield return new WaitForSeconds(setEndOfPieceSeconds);
            Debug.Log("Ending piece automatically after " + setEndOfPieceSeconds + " seconds.");
            drop = false;

        }
    }



    void dropBalls()
    {

        if (drop == true)
        {
            // The bound is drawn again on every check, each draw from 1 to 3 because int
            // Random.Range excludes 4. The loop ends the first time i reaches a drawn bound.
            for (int i = 0; i < Random.Range(1, 4); i++)
            {

                // Positions are world coordinates, whatever this object's own position: x and z
                // within ±55, y from 120 to 170.
                GameObject ball = Instantiate(ballChild, new Vector3(Random.Range(-55f, 55f), Random.Range(120f, 170f), Random.Range(-55f, 55f)),
                                                Quaternion.identity);
                ball.transform.parent = transform;
            }

        }
    }

    void dropSingleBall()
    {
        GameObject ball = Instantiate(ballChild, new Vector3(Random.Range(-55f, 55f), Random.Range(120f, 170f), Random.Range(-55f, 55f)),
                                            Quaternion.identity);
        ball.transform.parent = transform;
    }
}
