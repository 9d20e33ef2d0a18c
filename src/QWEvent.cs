/*
 * Declares event types, push repeat intervals from year down to second plus a delay time, and a
 * horizontal or vertical choice.
 */
using UnityEngine;
using QWData;

public enum TypeEventType
{
	EVENT_ERROR,
	EVENT_LOGIN_SUCCESS,
	EVENT_PAY_RESULT,
	EVENT_LOGOUT,
	EVENT_INIT_FINISH
}

/// <summary>
/// Values start at 1, so zero matches no member.
/// </summary>
public enum TypePushRepeatIntervalType
{
	kYEAR = 1,
	kMONTH = 2,
	kWEEK = 3,
	kDAY = 4,
	kHOUR = 5,
	kMINUTE = 6,
	kSECOND = 7,
	kDELAY_TIME = 8,
}

public enum Typeg
{
	Horizontal,
	Vertical
}
