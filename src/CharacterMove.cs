/*
 * Moves a CharacterController each frame from the Horizontal and Vertical input axes, turned into
 * world space by the object's rotation and scaled by speed.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterMove : MonoBehaviour
{
    public float speed;
    private Vector3 moveDirection;

    public CharacterMove()
    {
        speed = 6f;
        moveDirection = Vector3.zero;
    }

    public virtual void Update()
    {
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
        moveDirection = transform.TransformDirection(moveDirection);
        // With speed 6 and a full axis at 60 fps, the step is 6 × 0.0167, about 0.1 units.
        moveDirection *= speed;
        controller.Move(moveDirection * Time.deltaTime);
    }

    public virtual void Main() { }
}
