/*
 * Each frame pulls the current car toward this object in the horizontal plane and applies a yaw
 * torque that turns it toward this object's heading.
 */
using UnityEngine;
public class CarAttractor : MonoBehaviour
{
    public float force = 10f;
    public float forceTorque = 10f;

    void Update()
    {
        var delta = ((transform.position - CurrentCar.transform.position));
        // Keeps the x and z of the offset but uses the car's absolute height as y.
        delta = delta.x * Vector3.right + delta.z * Vector3.forward + CurrentCar.transform.position.y * Vector3.up;

        var angSpeed = Vector3.Dot(CurrentCar.rigidBody.angularVelocity, Vector3.up);

        var t =  Vector3.Cross(transform.right, CurrentCar.transform.right);
        var c = Vector3.Dot(t, Vector3.up);

        // When the car already spins the way the cross product points, the torque flips so it
        // resists that spin.
        if (Mathf.Sign(angSpeed) == Mathf.Sign(c))
        {
            t = - t;
        }

        CurrentCar.rigidBody.AddTorque(forceTorque * t);
        CurrentCar.rigidBody.AddForce(delta * force);
    }
}
