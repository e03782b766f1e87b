using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Backgrounds, sprite text, the camera shake and viewport, and the scene helpers.</summary>
public class SceneryTests
{
	[Fact]
	public void MainMenuBuildsTheNightBackgroundAndScrollsIt()
	{
		Play.ToMenu();

		GameObject terrain = GameObject.Find("Terrain");
		Assert.Equal(6, terrain.GetComponentsInChildren<TerrainBackgroundController>().Length);
		Assert.Single(terrain.GetComponentsInChildren<TerrainTileController>());
		Assert.Single(terrain.GetComponentsInChildren<TerrainLightningController>());
		Assert.NotNull(Camera.main.transform.Find("Sky"));
		GameObject tile = GameObject.Find("Tile Ground Night7");
		Assert.Equal("Night", tile.GetComponent<MeshRenderer>().sharedMaterial.name);
		Assert.Equal(4, tile.GetComponent<MeshFilter>().sharedMesh.uv.Length);
		GameObject grass = GameObject.Find("NightGrass");
		Assert.Single(grass.GetComponentsInChildren<Transform>(), t => t != grass.transform);

		// The menu's speed 50: the ground moves 50 units a second, the nearest layer as fast.
		float tileX = tile.transform.position.x, grassX = grass.transform.position.x;
		Host.Run(1f);
		Assert.Equal(tileX - 50f, tile.transform.position.x, 2);
		Assert.Equal(grassX - 50f, grass.transform.position.x, 2);

		// Lightning flashes within two seconds, at y 90, and goes out after 0.2 s.
		Play.Until(() => GameObject.Find("Lightning(Clone)") != null, 2.1f);
		Assert.Equal(90f, GameObject.Find("Lightning(Clone)").transform.position.y);
		Host.Run(0.25f);
		Assert.Null(GameObject.Find("Lightning(Clone)"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TileWrappingKeepsTheRowContinuousAndObjectsRespawnAhead()
	{
		Play.ToMenu();
		float grassX = GameObject.Find("NightGrass").transform.position.x;
		Host.Run(32f);

		float[] xs = Enumerable.Range(0, 14).Select(i => GameObject.Find("Tile Ground Night" + i).transform.position.x).OrderBy(x => x).ToArray();
		Assert.InRange(xs[0], -76f, 25f);
		for (int i = 1; i < xs.Length; i++) Assert.Equal(100f, xs[i] - xs[i - 1], 1);
		// The grass chain (8 tufts 200 apart) spans 1600 units: a tuft that left the screen went to
		// the end of the chain, so after moving 1600 it is back where it was (within the frame's
		// step that the chain's end may not have taken yet when the tuft was placed).
		Assert.InRange(GameObject.Find("NightGrass").transform.position.x, grassX - 1f, grassX + 1f);
		Assert.Empty(Host.Exceptions);
	}

	[Theory]
	[InlineData(false, false, 9f, 33f)]
	[InlineData(true, false, -15f, -39f)]
	[InlineData(false, true, -15f, 9f)]
	[InlineData(true, true, 9f, -15f)]
	public void TextSpriteLaysOutOneGlyphPerCharacter(bool alignRight, bool center, float first, float second)
	{
		Play.ToMenu();
		TextSprite text = (Object.Instantiate(Resources.Load("Interface/Text Sprite"), Vector3.zero, Quaternion.identity) as GameObject).GetComponent<TextSprite>();
		text.Text = "12";
		text.AlignRight = alignRight;
		text.Center = center;
		text.Scale = 0.5f;
		text.initialize();

		Assert.Equal(2, text.transform.childCount);
		Assert.Equal(new[] { first, second }, text.letterTransforms.Select(t => t.localPosition.x));
		Assert.Equal(first * 0.5f, text.letterTransforms[0].position.x, 3);
		// '2' is the second cell of the sheet's top row; '1' the first.
		Transform two = text.letterTransforms[alignRight ? 0 : 1];
		Vector2[] uv = two.GetComponent<MeshFilter>().sharedMesh.uv;
		Assert.Equal(0.125f, uv.Min(p => p.x));
		Assert.Equal(0.25f, uv.Max(p => p.x));
		Assert.Equal(0.875f, uv.Min(p => p.y));
		Assert.Equal(1f, uv.Max(p => p.y));
		Assert.Equal(0f, text.letterTransforms[alignRight ? 1 : 0].GetComponent<MeshFilter>().sharedMesh.uv.Min(p => p.x));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void NumberLerpCountsItsLabelUpInOneSecond()
	{
		Play.ToMenu();
		GameObject label = new GameObject("Totals Value Label", typeof(UILabel), typeof(NumberLerp));
		label.GetComponent<NumberLerp>().SetTargetValue(120.9f);

		Host.Run(0.5f);
		Assert.InRange(int.Parse(label.GetComponent<UILabel>().text), 50, 70);
		Host.Run(0.5f);
		Assert.Equal("120", label.GetComponent<UILabel>().text);
		Host.Run(1f);
		Assert.Equal("120", label.GetComponent<UILabel>().text);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void CameraShakeReturnsTheCameraExactly()
	{
		Play.ToMenu();
		Transform camera = Camera.main.transform;
		Vector3 start = camera.position;
		Managers.MainCamera.OnActivate();
		Managers.MainCamera.StartShakeCamera();

		bool moved = false;
		for (int frame = 0; frame < 120; frame++)
		{
			// A second shake while one runs must not take the shaken position as its start.
			if (frame == 5) Managers.MainCamera.StartShakeCamera();
			Managers.MainCamera.OnUpdate();
			Host.Frame();
			moved |= camera.position.x != start.x || camera.position.y != start.y;
		}

		Assert.True(moved);
		Assert.Equal(new[] { start.x, start.y, start.z }, new[] { camera.position.x, camera.position.y, camera.position.z });
		Assert.Equal(0f, camera.localEulerAngles.z);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void UIViewportFitsItsCameraToItsCorners()
	{
		Play.ToMenu();
		// The main camera shows world x 0..1024, y 0..768.
		GameObject viewport = new GameObject("Viewport Camera", typeof(UIViewport));
		viewport.GetComponent<UIViewport>().topLeft = new GameObject("Top Left").transform;
		viewport.GetComponent<UIViewport>().topLeft.position = new Vector3(256f, 576f, 0f);
		viewport.GetComponent<UIViewport>().bottomRight = new GameObject("Bottom Right").transform;
		viewport.GetComponent<UIViewport>().bottomRight.position = new Vector3(768f, 192f, 0f);
		viewport.GetComponent<UIViewport>().fullSize = 2f;

		Host.Frame();

		Camera camera = viewport.GetComponent<Camera>();
		Assert.Equal(new Rect(0.25f, 0.25f, 0.5f, 0.5f), camera.rect);
		Assert.Equal(1f, camera.orthographicSize);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void BootStartsTheAdvertSdksOnceAndTheirObjectOutlivesLevelLoads()
	{
		int vungle = Vungle.initCount, chartboost = Chartboost.initCount;
		Play.ToMenu();

		Assert.NotNull(GameObject.Find("Adverts"));
		Assert.Equal(vungle + 1, Vungle.initCount);
		Assert.Equal(chartboost + 1, Chartboost.initCount);
		// Focus at launch follows Start and is skipped; a later return to the game starts Chartboost again.
		Host.ApplicationFocus(false);
		Host.ApplicationFocus(true);
		Assert.Equal(chartboost + 2, Chartboost.initCount);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void LogoAndCloudLoadingSpinTheirSymbolsAndShowTheirText()
	{
		Play.ToMenu();
		Logo logo = new GameObject("Logo").AddComponent<Logo>();
		logo.scrapSymbol = SceneSetup.Child(logo.gameObject, "Scrap");
		logo.scrapSpins = true;
		CloudLoading loading = new GameObject("Cloud Loading").AddComponent<CloudLoading>();
		loading.scrapLogo = SceneSetup.Child(loading.gameObject, "Scrap Logo");

		Host.Run(1f);

		Assert.Equal(210f, logo.scrapSymbol.transform.localEulerAngles.z, 1);
		Assert.Equal(150f, loading.scrapLogo.transform.localEulerAngles.z, 1);
		TextSprite text = GameObject.Find("Text Sprite(Clone)").GetComponent<TextSprite>();
		Assert.Equal("syncing with icloud", text.Text);
		Assert.Equal(19, text.transform.childCount);
		// Centred: 's' and 'd' are as wide, so the ends mirror each other.
		Assert.Equal(-text.letterTransforms[0].localPosition.x, text.letterTransforms[18].localPosition.x, 3);
		Assert.Empty(Host.Exceptions);
	}
}
