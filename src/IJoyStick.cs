/*
 * Joystick input that adds an enable flag and a test for whether a point lies within the stick.
 */
using UnityEngine;

public interface IJoyStick : IUserInput
{
    bool isEnable { get;set;}
    bool inSelf(Vector3 point);
}
