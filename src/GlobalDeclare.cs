/*
 * Declares callback delegate types for button notification, window closing and point-based touch
 * tests, plus a seat enum whose members carry description strings.
 */
using Beebyte.Obfuscator;


public delegate void notifyBtnFunc(object param);
public delegate void onCloseWIndow(string curwind, string nexeWindow);

public delegate bool touchFunc(UnityEngine.Vector3 piont);

/**用户座位*/
[SkipRename]
public enum UserSeat
{
	/// <summary>
	/// Each Description text repeats its member name, so reading the attribute by reflection gives
	/// the same string as ToString.
	/// </summary>
	[System.ComponentModel.Description("Unknow")]
	Unknow = 0,
	[System.ComponentModel.Description("leftTop")]
	leftTop = 1,
	[System.ComponentModel.Description("rightTop")]
	rightTop =2,
	[System.ComponentModel.Description("rightBottom")]
	rightBottom = 3,
	[System.ComponentModel.Description("leftBottom")]
	leftBottom = 4,
};
