/*
 * Drives the menu scenes through taps and frames, then checks which GUI textures show, which
 * static flags the menu scripts set and which level is loaded. Each test loads a scene and waits
 * with Until for a fade to pass half alpha before it taps, so every tap lands on a button already
 * seen at that level. Shown and Hidden read both a texture's enabled flag and its alpha. Some
 * states are reached or checked by reading and writing the scripts' static fields, such as
 * Newtour.fadingout or Clay.clay.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu scenes as a player goes through them.</summary>
public class MenuTests : Game
{
	/// <summary>
	/// Buttons of the main menu, checked together whenever the main menu should be up.
	/// </summary>
	static readonly string[] Main = { "Single", "Multi", "Home", "Help", "Options" };
	/// <summary>
	/// Buttons of the single-player submenu, including its back arrow Arrow1pl.
	/// </summary>
	static readonly string[] SinglePlayer = { "Tour", "Exhibition", "Game", "Arrow1pl" };

	/// <summary>
	/// Passes only if each texture is enabled and at least half opaque, the same 0.5 threshold the
	/// Until waits use; the name is the assertion message, so a failure names the button.
	/// </summary>
	static void Shown(params string[] names)
	{
		foreach (string name in names) Assert.True(Find(name).guiTexture.enabled && Alpha(name) >= 0.5f, name);
	}

	static void Hidden(params string[] names)
	{
		// Fails only when a texture is both enabled and above zero alpha, so a disabled texture
		// with leftover alpha passes, and so does an enabled one at alpha 0.
		foreach (string name in names) Assert.False(Find(name).guiTexture.enabled && Alpha(name) > 0, name);
	}

	/// <summary>
	/// Common path into the submenu: wait for Single to fade in, tap it, then wait until Tour
	/// reaches half alpha.
	/// </summary>
	static void OpenSinglePlayer()
	{
		Load("Tennis Menu");
		Until(() => Alpha("Single") >= 0.5f);
		Tap("Single");
		Until(() => Alpha("Tour") >= 0.5f);
	}

	[Fact]
	public void TheMenuOpensWithTheMainButtonsFadingInAndEscapeQuits()
	{
		Load("Tennis Menu");
		// On load the court, options and other submenu textures start at exactly 0 alpha, while
		// Single starts below half and rises.
		foreach (string name in new[] { "Choose", "Grass", "Clay", "Optionsmenu", "B1", "Onv" }) Assert.Equal(0, Alpha(name));
		Assert.True(Alpha("Single") < 0.5f);
		Until(() => Alpha("Single") >= 0.5f);
		// One frame after Single passes 0.5 it is still under 0.55, so the fade did not jump
		// straight to full opacity.
		Host.Frame();
		Shown(Main);
		Assert.True(Alpha("Single") < 0.55f);
		Assert.False(Host.Quitted);
		// Escape needs a frame after the key press before Host.Quitted is set.
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void SingleOpensTheSinglePlayerMenuAndItsArrowGoesBack()
	{
		OpenSinglePlayer();
		Shown(SinglePlayer);
		Hidden(Main);
		Assert.False(Menu2.multi);
		// The back arrow responds to a touch in its Began phase.
		Tap("Arrow1pl", TouchPhase.Began);
		Until(() => Alpha("Single") >= 0.5f);
		Shown(Main);
		Hidden(SinglePlayer);
	}

	[Fact]
	public void ExhibitionOnGrassGoesToTheRoundScreen()
	{
		// Clay is set first so the test can see that choosing Grass clears every other court flag.
		Clay.clay = true;
		OpenSinglePlayer();
		Tap("Exhibition");
		Until(() => Alpha("Choose") >= 0.5f);
		Assert.True(Exhibition.exhibition);
		Hidden(SinglePlayer);
		Shown("Choose", "Arrow", "Grass", "Clay", "Hardb", "Hardg");
		Tap("Grass");
		Until(() => Alpha("Go") >= 0.5f);
		Assert.True(Grass.grass);
		Assert.False(Clay.clay || Hardb.hardb || Hardg.hardg);
		Hidden("Choose", "Grass", "Clay");
		// The round scene loads inside the Go tap itself, with no frame in between.
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Tap("Go");
		Assert.Equal("Tennis Round", Application.loadedLevelName);
	}

	[Fact]
	public void TheCourtChoicesArrowBringsBackTheMainMenu()
	{
		OpenSinglePlayer();
		Tap("Exhibition");
		Until(() => Alpha("Arrow") >= 0.5f);
		Tap("Arrow");
		Until(() => Alpha("Single") >= 0.5f);
		Shown(Main);
		Hidden("Choose", "Arrow", "Grass");
	}

	[Fact]
	public void TheRoundBannerLeadsToTheMatchAndRoundSixToVictory()
	{
		// The Round preference becomes Round.turno; the banner holds the round scene for at least
		// 2 seconds of game time before the single-player serve loads, within 150 frames.
		PlayerPrefs.SetInt("Round", 2);
		Load("Tennis Round");
		Assert.Equal(2, Round.turno);
		Until(() => Application.loadedLevelName != "Tennis Round", 150);
		Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
		Assert.True(Time.time >= 2);

		// Round 6 goes straight to the victory scene on load, without the banner.
		PlayerPrefs.SetInt("Round", 6);
		Load("Tennis Round");
		Assert.Equal("Tennis Victory", Application.loadedLevelName);

		// After a reset, one object carrying ct loads the single-player serve within a frame.
		Host.Reset();
		new GameObject("ct").AddComponent<ct>();
		Host.Frame();
		Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
	}

	[Fact]
	public void HelpShowsTwoStepsAndReturnsToTheMenu()
	{
		// The help scene is built here; Step1 gets half alpha so it counts as shown, and Step2
		// starts disabled until Step1 is tapped.
		Host.RegisterScene("Tennis Help", () =>
		{
			Scenes.Gui("Step1", true, typeof(Step1)).guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			Scenes.Gui("Step2", false, typeof(Step2));
		});
		Load("Tennis Menu");
		Until(() => Alpha("Help") >= 0.5f);
		Tap("Help");
		Until(() => Application.loadedLevelName == "Tennis Help");
		Host.Frame();
		Tap("Step1");
		Until(() => Alpha("Step2") >= 0.5f);
		Hidden("Step1");
		Tap("Step2");
		Until(() => Application.loadedLevelName == "Tennis Menu");
	}

	[Fact]
	public void OptionsOpenAndCloseThroughArrowoptAndEachPairOfTogglesIsExclusive()
	{
		Load("Tennis Menu");
		Until(() => Alpha("Options") >= 0.5f);
		Tap("Options");
		Until(() => Alpha("Optionsmenu") >= 0.5f);
		Hidden(Main);
		Shown("Optionsmenu", "Arrowopt", "B1", "B3", "Offt", "Ont", "Offv", "Onv");
		// Each pair is tapped first-then-second: the tapped toggle gets blue 0 and its partner
		// blue 0.5, then tapping the partner restores the first to 0.5, so every pair ends on its
		// second member.
		foreach (var (on, off) in new[] { ("B3", "B1"), ("Ont", "Offt"), ("Onv", "Offv"), ("Onar", "Offar"), ("Offas", "Onas") })
		{
			Tap(on);
			Host.Frame();
			Assert.Equal(0, Find(on).guiTexture.color.b);
			Assert.Equal(0.5f, Find(off).guiTexture.color.b);
			Tap(off);
			Host.Frame();
			Assert.Equal(0.5f, Find(on).guiTexture.color.b);
		}
		// These flags reflect the last tap of each pair: B1, Offt, Offv, Offar and Onas.
		Assert.Equal((true, false, true, false, false), (B1.ii, B3.ij, Offt.no, Ont.ns, Onar.nq));
		Assert.True(Onas.nr && !Offas.nn && Offv.np && !Onv.nt);
		Tap("Arrowopt");
		Until(() => Alpha("Single") >= 0.5f);
		Shown(Main);
		Hidden("Optionsmenu", "B1", "Onv");
	}

	[Fact]
	public void MultiAndTourLeadToTheDemoWhichOpensTheStoreAndReturns()
	{
		// Multi reacts on Began and loads the demo at once; no URL opens in the first 290 frames,
		// and one opens as the demo returns to the menu within 20 more.
		Host.RegisterScene("Tennis Demo", () => new GameObject("Demo").AddComponent<Demo>());
		Load("Tennis Menu");
		Until(() => Alpha("Multi") >= 0.5f);
		Tap("Multi", TouchPhase.Began);
		Assert.Equal("Tennis Demo", Application.loadedLevelName);
		Host.Frames(290);
		Assert.Empty(Host.OpenedUrls);
		Until(() => Application.loadedLevelName == "Tennis Menu", 20);
		Assert.Single(Host.OpenedUrls);

		// Tour from the submenu leads to the same demo.
		OpenSinglePlayer();
		Tap("Tour");
		Assert.Equal("Tennis Demo", Application.loadedLevelName);
	}

	[Fact]
	public void TheTourMenuBehindTheGateStartsOrContinuesATourAndGoesBack()
	{
		Load("Tennis Menu");
		// The tour menu is opened by setting Newtour.fadingout directly; New Game then fades in.
		Newtour.fadingout = true;
		Until(() => Alpha("New Game") >= 0.5f);
		Tap("New Game", TouchPhase.Began);
		Until(() => Go.fadingout);
		// New Game writes Tour 1, Round 1 and Rank 100 before Go starts fading.
		Assert.Equal((1, 1, 100), (PlayerPrefs.GetInt("Tour"), PlayerPrefs.GetInt("Round"), PlayerPrefs.GetInt("Rank")));
		Hidden("New Game", "Continue", "Game1", "Arrowtour");

		// Go.fadingout is cleared by hand and Newtour.fadingout set again to reopen the tour menu,
		// this time for Continue.
		Go.fadingout = false;
		Newtour.fadingout = true;
		// Newtour clears its own flag once its fade-in is done, which is when the test taps.
		Until(() => !Newtour.fadingout);
		Tap("Continue");
		Until(() => Go.fadingout);
		Hidden("New Game", "Continue");

		Newtour.fadingout = true;
		Until(() => !Newtour.fadingout);
		Tap("Arrowtour");
		// Arrowtour disables itself first; the main menu is shown only after Menu1 finishes and
		// clears its flag.
		Until(() => !Find("Arrowtour").guiTexture.enabled);
		Until(() => !Menu1.fadingout);
		Shown(Main);
		Hidden("New Game", "Arrowtour");
	}

	[Fact]
	public void ATapOnArrowtourDuringNewGamesFadeOutDoesNothing()
	{
		Load("Tennis Menu");
		Newtour.fadingout = true;
		Until(() => !Newtour.fadingout);
		Tap("New Game", TouchPhase.Began);
		Host.Frames(10);
		Tap("Arrowtour");
		Assert.False(Arrowtour.fadingin);
		Until(() => Go.fadingout);
		Assert.False(Menu1.fadingout);
		Until(() => Alpha("Go") >= 0.5f);
		Hidden("New Game", "Arrowtour");
	}
}
