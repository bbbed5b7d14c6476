/*
 * Rotates this object's local orientation from mouse movement: Update adds raw mouse input to
 * target angles, eases the applied angles toward those targets, clamps them, and then applies yaw
 * and pitch on top of the rotation captured in Start.
 */
using UnityEngine;

public class MouseLookNew : MonoBehaviour
{
    public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
    public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 1F;
    public float sensitivityY = 1F;
    public float rotationX = 0F;
    public float rotationY = 0F;
    public float minimumX = -360F;
    public float maximumX = 360F;
    public float minimumY = -360F;
    public float maximumY = 360F;
    public float Damping =1;
    private float smrotationX;
    private float smrotationY;
    Quaternion originalRotation;

	void Start ()
    {
        if (GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().freezeRotation = false;
        // Stored once, so each frame's rotation is rebuilt from this base and does not build on
        // the previous frame's result.
        originalRotation = transform.localRotation;
    }

	void Update ()
    {
        smrotationX += Input.GetAxis("Mouse X") * sensitivityX;
        smrotationY += Input.GetAxis("Mouse Y") * sensitivityY;
        // LerpAngle covers Damping*deltaTime of the remaining gap each frame; with Damping 1 at 60
        // fps that is about 1.7% of the gap per frame.
        rotationX = Mathf.LerpAngle(rotationX, smrotationX, Damping * Time.deltaTime);
        rotationY = Mathf.LerpAngle(rotationY, smrotationY, Damping * Time.deltaTime);
       

        // clamps the axes 
        rotationX = ClampAngle(rotationX, minimumX, maximumX);
        rotationY = ClampAngle(rotationY, minimumY, maximumY);

        // transforms all axes
        Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
        Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

        transform.localRotation = originalRotation * xQuaternion * yQuaternion;
    }

    // Function to clamp the axes
    public static float ClampAngle(float angle, float min, float max)
    {
        // Wraps by at most one turn and then clamps: -400 becomes -40, and Mathf.Clamp then bounds
        // that value to min and max.
        if (angle < -360F)
        {
            angle += 360F;
        }
        if (angle > 360F)
        {
            angle -= 360F;
        }
        return Mathf.Clamp(angle, min, max);
    }
}
