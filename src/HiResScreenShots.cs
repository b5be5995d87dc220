/*
 * Saves screenshots in two ways. TakeHiResShot hands a timestamp-named PNG to
 * Application.CaptureScreenshot. Pressing K makes LateUpdate render the main camera off-screen at
 * 1920x1080 and write the PNG itself to the path from ScreenShotName.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public class HiResScreenShots : MonoBehaviour
{
	public Text toshow;
	private bool takeHiResShot;
	int resWidth = 1920;
	int resHeight = 1080;
	
	public static string ScreenShotName(int width, int height)
	{
		// The name joins persistentDataPath, the size and a timestamp to the second, so two shots
		// in the same second share a name and the later write replaces the earlier file.
		return string.Format("{0}/screen_{1}x{2}_{3}.png",
		                     Application.persistentDataPath,
		                     width, height, 
		                     System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}

	public void TakeHiResShot()
	{
		Application.CaptureScreenshot(System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png");
	}
	
	void LateUpdate() {
		// The |= keeps a raised flag set until a capture clears it.
		takeHiResShot |= Input.GetKeyDown("k");
		Debug.Log(takeHiResShot);
		if (takeHiResShot) {
			RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
			Camera.main.targetTexture = rt;
			Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
			Camera.main.Render();
			RenderTexture.active = rt;
			screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
			// Resets both render targets so the camera draws to the screen again before the
			// texture is destroyed.
			Camera.main.targetTexture = null;
			RenderTexture.active = null;
			Destroy(rt);
			byte[] bytes = screenShot.EncodeToPNG();
			Destroy(screenShot);
			string filename = ScreenShotName(resWidth, resHeight);
			System.IO.File.WriteAllBytes(filename, bytes);
			Debug.Log(string.Format("Took screenshot to: {0}", filename));
			takeHiResShot = false;
		}
	}
}
