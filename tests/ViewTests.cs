/*
 * Checks view helpers: the intro scale animation, minimap zoom keys, mouse look rotation, and
 * objects turning toward the game camera. It also checks where the key icon is placed through both
 * cameras.
 */
using UnityEngine;
using Xunit;

public class ViewTests : GameTest
{
	[Fact]
	public void TheIntroShrinksAtStartAndGrowsBack ()
	{
		IntroOutroAnimation intro = Add<IntroOutroAnimation> ("Intro");
		intro.IntroOutroObjectGO = intro.gameObject;
		intro.ShrinkAtStart = true;
		intro.SizeIncreaseScale = new Vector3 (2f, 2f, 2f);
		intro.timeToShrink = 5f;
		Frames (1f);
		// With ShrinkAtStart set, the intro is near scale 0 after one second. IncreaseIntroSize
		// then grows it to about 2 within another second.
		Assert.InRange (intro.transform.localScale.x, 0f, 0.01f);
		intro.IncreaseIntroSize ();
		Frames (1f);
		Assert.InRange (intro.transform.localScale.y, 1.99f, 2f);
	}

	[Fact]
	public void TheMinimapZoomsAndTheMouseLooks ()
	{
		MinimapZoomInOut minimap = Add<MinimapZoomInOut> ("MinimapCamera");
		minimap.transform.localPosition = new Vector3 (0f, 50f, 0f);
		minimap.zoomInPoint = new Vector3 (0f, 20f, 0f);
		MouseLook look = Add<Rigidbody> ("Head").gameObject.AddComponent<MouseLook> ();
		Engine.Frame (0.02f);
		// MouseLook freezes its Rigidbody's rotation during the first frame.
		Assert.True (look.rigidbody.freezeRotation);
		Input.SetKey (KeyCode.Alpha1, true);
		Input.SetAxis ("Mouse X", 1f);
		Input.SetAxis ("Mouse Y", 10f);
		Engine.Frame (0.02f);
		// Alpha1 zooms the minimap to the zoomInPoint height of 20, and Alpha2 returns it to the
		// starting 50.
		Assert.Equal (20f, minimap.transform.localPosition.y);
		// A Mouse X of 1 turns the yaw by 15 degrees per frame (15, then 30). The pitch shows as
		// 300, the Euler form of -60 degrees.
		Assert.Equal (15f, look.transform.localEulerAngles.y);
		Assert.Equal (300f, look.transform.localEulerAngles.x);
		Input.SetKey (KeyCode.Alpha1, false);
		Input.SetKey (KeyCode.Alpha2, true);
		Engine.Frame (0.02f);
		Assert.Equal (50f, minimap.transform.localPosition.y);
		Assert.Equal (30f, look.transform.localEulerAngles.y);
	}

	[Fact]
	public void TheViewsFaceTheGameCameraAndTheKeyIconIsPlacedThroughBoth ()
	{
		Game ();
		game.GameCamera.transform.position = new Vector3 (10f, 0f, 0f);
		game.UICamera.transform.position = new Vector3 (100f, 0f, 0f);
		LooKAtPlayer sign = Add<LooKAtPlayer> ("Sign");
		snowballIcon icon = Add<snowballIcon> ("SnowballIcon");
		Frames (0.1f);
		// Both objects sit at the origin with the game camera at x = 10 along +x, which is a yaw
		// of 90 degrees.
		Assert.Equal (90f, sign.transform.eulerAngles.y);
		Assert.Equal (90f, icon.transform.eulerAngles.y);
		// With the game camera at x = 10, the UI camera at x = 100 and KeyTransform at y = 10, the
		// origin maps to (90,10,0).
		Vector3 place = game.TranslateKeyTowardsIcon (new Vector3 (0f, 0f, 0f));
		Assert.Equal (new Vector3 (90f, 10f, 0f), place);
	}
}
