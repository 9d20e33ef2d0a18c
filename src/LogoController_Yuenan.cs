/*
 * Overrides showWarn so that only the delayed goNext runs and no warning is displayed.
 */
using UnityEngine;

public class LogoController_Yuenan : LogoController
{
	protected override void showWarn ()
	{
		Invoke("goNext", _showWarnTime);
	}
}
