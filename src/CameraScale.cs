/*
 * Shrinks the camera viewport to a 1280 by 720 aspect, centered with equal bars on the sides or on
 * the top and bottom.
 */
using UnityEngine;

/// <summary>
/// HD fix
/// </summary>
public class CameraScale : MonoBehaviour {

	public static readonly int defWidth = 1280;
	public static readonly int defHigth = 720;
	/**！
		* Awake
		*/
	void Awake () 
	{
		var camera = this.GetComponent<Camera>();
		// These are cross-multiplied, so comparing them compares the screen aspect with the
		// target; 1920x1200 gives 1536000 against 1382400, so heightScale is 0.9 and y is 0.05.
		int width = Screen.height * defWidth;
		int height = Screen.width * defHigth;

		if(width < height){
			float widthScale = (float)width/(float)height;
			var x = (1.0f - widthScale) * 0.5f;

			camera.rect = new Rect(x, 0, widthScale, 1);
		}else{
			float heightScale = (float)height/(float)width;
			var y = (1.0f - heightScale) * 0.5f;

			camera.rect = new Rect(0, y, 1, heightScale);
		}
	}

}
