/*
 * Flies this object through a CharacterController, so movement respects collisions. Each frame,
 * three input axes give a direction in the object's own frame, multiplied by speed. Holding
 * LeftAlt or RightAlt changes speed, and Jump or Fire1 add a separate world-space vertical move.
 */
using UnityEngine;

public class spaceship23 : MonoBehaviour
{
    float speed = 5f;
    private Vector3 moveDirection = Vector3.zero;
    private Vector3 moveUpAndDown = Vector3.zero;
    CharacterController controller;


    float jumpSpeed = 2.0f;
    float gravity = 10.0f;

    void Start()
    {
        moveDirection = Vector3.zero;

        // Requires a CharacterController on this object; every Move call below goes through it.
        controller = GetComponent<CharacterController>();

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftAlt))
        {
            // Speed goes from 5 to 25 while LeftAlt is held. Release resets to 5 rather than
            // dividing, so holding both Alts and then releasing either one snaps back to 5.
            speed *= 5f;
            

        }
        if (Input.GetKeyUp(KeyCode.LeftAlt))
        {
            speed = 5;
            
        }

        if (Input.GetKeyDown(KeyCode.RightAlt))
        {
            speed *= .1f;
        }
        if (Input.GetKeyUp(KeyCode.RightAlt))
        {
            speed = 5;
        }


        // Forward maps to x, Horizontal to y and Vertical to z. Each axis name must exist in the
        // Input Manager, or GetAxis throws.
        moveDirection = new Vector3(Input.GetAxis("Forward"), Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;

        controller.Move(moveDirection * Time.deltaTime);

        if(Input.GetButton("Jump"))
        {
            moveUpAndDown.y = jumpSpeed;
            // At speed 5 and 60 fps, y = 2 - 10·5/60 ≈ 1.17, so Jump raises the object by about
            // 0.019 units a frame.
            moveUpAndDown.y -= gravity * speed * Time.deltaTime;       //speed as gravity always pulls down. 
            controller.Move(moveUpAndDown * Time.deltaTime);

        }

        if (Input.GetButton("Fire1"))
        {
            moveUpAndDown.y = -jumpSpeed;
            // At speed 5 and 60 fps, y = -2 - 0.83 ≈ -2.83, so Fire1 lowers the object by about
            // 0.047 units a frame.
            moveUpAndDown.y = moveUpAndDown.y - gravity * speed * Time.deltaTime; //speed as gravity always pulls down. 
            controller.Move(moveUpAndDown * Time.deltaTime);
        }



    }
}
