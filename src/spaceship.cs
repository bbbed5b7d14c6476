/*
 * Flies this object by moving its transform directly, with no collisions, along three input axes
 * in its own frame. Holding LeftAlt boosts speed and holding RightAlt slows it.
 */
using UnityEngine;

public class spaceship : MonoBehaviour
{
    float speed = 5f;
    private Vector3 moveDirection = Vector3.zero;

    
    void Start()
    {       
        moveDirection = Vector3.zero;
 
    }

    // Update is called once per frame
     void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftAlt))
        {
            speed *= 5f;


        }
        if (Input.GetKeyUp(KeyCode.LeftAlt))
        {
            speed = 5;
            // this is good for graded speed, incremental step. AND NO boolean operator needed.
        }

        if (Input.GetKeyDown(KeyCode.RightAlt))
        {
            speed *= .1f;
        }
        if (Input.GetKeyUp(KeyCode.RightAlt))
        {
            speed = 5;
        }


        moveDirection = new Vector3(Input.GetAxis("Forward"), Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));

        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            // GetKeyDown is true only on the press frame, so LeftShift gives a single-frame push
            // along local up of about 0.083 units at speed 5 and 60 fps.
            moveDirection = new Vector3(0, 1, 0);
        }
            moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;

        transform.position += (moveDirection * Time.deltaTime);

        
    }
}
