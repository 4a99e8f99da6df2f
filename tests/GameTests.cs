/*
 * Drives the whole game end to end through Play. Each test calls Start for a fresh run, optionally
 * seeding PlayerPrefs or the screen in its before callback. It then feeds Run commands: clicks and
 * taps at screen points, swipes, keys, mouse moves and waits. Results are read back from the
 * game's static fields, the Engine.drawn list of GUI calls, the text log, PlayerPrefs and the
 * scene's objects. Screen points stand for buttons, so moving a button changes the coordinates
 * here. The tests share statics and run one at a time, as Play's assembly attribute requires.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Start, Run, the log, HoleInOne and the screen queries come from Play, so every Fact begins with
/// Start.
/// </summary>
public class GameTests : Play
{
	[Fact]
	public void MainMenuPlaysHoleOneFirstThenOpensTheLevelSelectAndEscapeQuits()
	{
		Start();
		Run("click 748 688");
		// On a fresh run the first press of this point loads scene 1, hole one, behind a loading
		// screen that is gone after 0.1 s; Text(970, 700) is the hole number on the HUD.
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(game.showLoadingScreen);
		Run("wait 0.1");
		Assert.False(game.showLoadingScreen);
		Assert.Equal("1", Text(970, 700));
		// Escape pauses, 780 440 goes back to the main menu, and the same main-menu point now
		// opens the level select instead of a hole.
		Run("key Escape", "click 780 440", "click 748 688");
		Assert.Equal(game.levelSelectMenu, game.menu);
		// Escape steps back one menu at a time: from the level select to the main menu, and from
		// the main menu it quits.
		Run("key Escape");
		Assert.Equal(game.mainMenu, game.menu);
		Assert.False(Engine.quit);
		Run("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelSelectShowsOpenCellsAndPlaysTheOneClicked()
	{
		// Level 2 opens two cells. Records are keyed from zero, so RecordLevel1 is the best of the
		// second hole, shown as Best : 4 after its Par : 3.
		Start(before: () => { PlayerPrefs.SetInt("Level", 2); PlayerPrefs.SetInt("RecordLevel1", 4); });
		Run("click 748 688");
		Assert.Equal(new[] { "1", "2" }, Engine.drawn.Where(d => d.kind == "Label" && d.style == null).Select(d => d.text));
		Assert.Equal(new[] { "Par : 2", "Par : 3", "Best : 4" }, Drawn("levelpar"));
		// Two open cells plus 18 blocked ones make 20; with levelUnlock at 0, only 8 are drawn
		// blocked after the next frame.
		Assert.Equal(18, Engine.drawn.Count(d => d.text == "levelBlockedText"));
		game.levelUnlock = 0;
		Run("wait 0.02");
		Assert.Equal(8, Engine.drawn.Count(d => d.text == "levelBlockedText"));
		// Cells sit 150 px apart at 205, 355 and 505. The third is still closed at Level 2, so its
		// click keeps scene 0, while the second loads hole 2 and the game menu.
		Run("click 505 234");
		Assert.Equal(0, Application.loadedLevel);
		Run("click 355 234");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(game.gameMenu, game.menu);
	}

	[Fact]
	public void MusicPlaysLoopedAndMuteSetsItsVolume()
	{
		Start(before: () => PlayerPrefs.SetInt("Level", 1));
		var music = GameObject.Find("GameController").audio;
		// Unmuting sets the volume to 0.25, not back to the 1 the music started at.
		Assert.Contains("GameController plays music, looped, volume 1", log);
		Run("click 748 688", "click 864 64");
		Assert.True(game.musicIsMuted);
		Assert.Equal(0, music.volume);
		Run("click 864 64");
		Assert.False(game.musicIsMuted);
		Assert.Equal(0.25f, music.volume);
	}

	[Fact]
	public void HudShowsParHitsHoleAndScoreWithTheTutorial()
	{
		Start();
		Run("click 748 688", "wait 0.1");
		// Par, hits, hole and score: 0 hits against par 2 give −2.
		Assert.Equal(new[] { "2", "0", "1", "-2" }, new[] { Text(80, 700), Text(80, 731), Text(970, 700), Text(970, 731) });
		Assert.Equal("Swipe here to aim", Text(312, 125));
		Assert.Equal(new[] { "Press Esc to pause" }, Drawn("pauseText"));
	}

	[Fact]
	public void PauseStopsBallAndViewAndItsButtonsWork()
	{
		Start();
		// The three clicks leave the bird view, start the charge and hit, so the pause comes with
		// one hit counted.
		Run("click 748 688", "wait 1", "click 500 300", "click 500 300", "click 500 300", "wait 3", "key Escape");
		Assert.Equal(game.pauseMenu, game.menu);
		Assert.False(Ball.GetComponent<ballControl>().enabled);
		Assert.False(View.GetComponent<camPivot>().canTurnCamera);
		// Resume (780 199) takes a frame to switch the ball control and camera turning back on.
		Run("click 780 199", "wait 0.02");
		Assert.Equal(game.gameMenu, game.menu);
		Assert.True(Ball.GetComponent<ballControl>().enabled);
		Assert.True(View.GetComponent<camPivot>().canTurnCamera);
		var ball = Ball;
		Assert.Equal(1, game.noOfHits);
		// Restart (780 319) zeroes the hit count and spawns a new ball object, so the old
		// reference no longer matches.
		Run("key Escape", "click 780 319");
		Assert.Equal(0, game.noOfHits);
		Assert.NotSame(ball, Ball);
		// Quit (780 439) returns to scene 0, and replaying hole one from the level select shows 0
		// hits again.
		Run("wait 1", "click 500 300", "click 500 300", "click 500 300", "wait 3", "key Escape", "click 780 439");
		Assert.Equal(game.mainMenu, game.menu);
		Assert.Equal(0, Application.loadedLevel);
		Run("click 748 688", "click 205 234", "wait 0.1");
		Assert.Equal("0", Text(80, 731));
	}

	[Fact]
	public void HoleCompleteStoresTheBestAndOpensTheNextHole()
	{
		Start();
		Run("click 748 688");
		// Par 2 in one hit stores 1 as RecordLevel0 and raises Level to 2. Store buttons are drawn
		// only on the web player.
		Run(HoleInOne);
		Assert.True(game.isInHole);
		Assert.Equal(new[] { "2", "1" }, Drawn("par").Concat(Drawn("hits")));
		Assert.Equal(1, PlayerPrefs.GetInt("RecordLevel0"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Empty(Engine.drawn.Where(d => d.text is "AppStore" or "PlayStore"));
		// Next hole (753 674) loads scene 2, whose HUD reads par 3, 0 hits, hole 2.
		Run("click 753 674", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(game.isInHole);
		Assert.Equal(new[] { "3", "0", "2" }, new[] { Text(80, 700), Text(80, 731), Text(970, 700) });
	}

	[Fact]
	public void WebPlayerHoleCompleteOpensTheStores()
	{
		Start(RuntimePlatform.WindowsWebPlayer);
		Run("click 748 688");
		Run(HoleInOne);
		// On the web player the hole-complete screen draws both store buttons in the restartbutton
		// style, and each click opens its address in this order.
		Assert.Equal(new[] { "AppStore", "PlayStore" }, Drawn("restartbutton"));
		Run("click 698 217", "click 698 367");
		Assert.Equal(new[] { "OpenURL http://www.apple.com/", "OpenURL https://play.google.com/store" }, log.Where(l => l.StartsWith("OpenURL")));
	}

	[Fact]
	public void FinishOnTheLastHoleShowsTheSumOfTheScores()
	{
		Start(before: () => PlayerPrefs.SetInt("Level", 20));
		// With Level 20 every hole is open, and 655 594 loads hole 19. A hole started from the
		// level select begins in the ball view, hence Skip(2).
		Run("click 748 688", "click 655 594");
		Assert.Equal(19, Application.loadedLevel);
		Run(HoleInOne.Skip(2).ToArray());
		Run("click 753 674");
		// This hole comes through the next-hole button, so it starts in the bird view and needs
		// the full HoleInOne.
		Run(HoleInOne);
		// On the last hole no next-hole button is drawn. 753 689 finishes and shows the total
		// score, and 725 569 returns to the main menu, clearing winGame.
		Assert.DoesNotContain("nexthole", Engine.drawn.Select(d => d.style));
		Run("click 753 689", "wait 0.1");
		Assert.Equal(game.scoreMenu, game.menu);
		Assert.Equal(new[] { "-6" }, Drawn("gametotal"));
		Run("click 725 569");
		Assert.Equal(game.mainMenu, game.menu);
		Assert.False(game.winGame);
	}

	[Fact]
	public void FlagResetsTheLanguageAndTheScreensLoadItsTextures()
	{
		Start();
		var first = GameObject.Find("GameController").GetComponent<game>();
		// The language's textures are already loaded into the skin before any click.
		Assert.Equal("Languages/Assets/EN/StartButton", GUI.skin.GetStyle("startgame").normal.background.name);
		// The flag clears the language and loads scene 21; the old controller is destroyed there,
		// so first now tests false.
		Run("click 60 45");
		Assert.False(Language.Selected);
		Assert.Equal(21, Application.loadedLevel);
		Assert.False(first);
		// One frame later the language is chosen again as EN, and the start button is drawn from
		// its texture with empty text.
		Run("wait 0.02");
		Assert.True(Language.Selected);
		Assert.Equal("EN", Language.getCurrentLanguage());
		Assert.Contains("Button startgame \"\" at (620, 640, 256, 96)", Engine.drawn.Select(d => d.ToString()));
	}

	[Fact]
	public void UnlockContentSetsLevelUnlock()
	{
		Start();
		var controller = GameObject.Find("GameController");
		// The message argument picks the value: reset gives 0, and levelPack gives 1.
		controller.SendMessage("unlockContent", "reset", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(0, game.levelUnlock);
		controller.SendMessage("unlockContent", "levelPack", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1, game.levelUnlock);
	}

	[Fact]
	public void ShotHitsAlongTheViewWithThePowerReachedAndRightClickCancels()
	{
		Start();
		// A right click while charging drops both the power and the click count back to 0.
		Run("click 748 688", "wait 1", "click 500 300", "mouse 3", "click 500 300", "wait 0.5", "rclick 500 300");
		Assert.Equal(0, ballControl.hitPower);
		Assert.Equal(0, Ball.GetComponent<ballControl>().clicks);
		Run("click 500 300", "wait 1");
		var power = ballControl.hitPower;
		Run("click 500 300");
		var velocity = Ball.GetComponent<Rigidbody>().velocity;
		// The launch speed is the power reached plus 4.5/60, about 0.075, and its horizontal
		// direction follows the view's forward.
		Assert.Equal(power + 4.5f / 60, velocity.magnitude, 2);
		Assert.Equal(View.forward.x, velocity.normalized.x, 2);
		Assert.Equal(View.forward.z, velocity.normalized.z, 2);
		Assert.Equal(1, game.noOfHits);
		Assert.Single(log, "ball(Clone) plays ballHit once, volume 1");
		// Muting the music also silences the second hit, so the ball-hit sound is still logged
		// only once.
		game.musicIsMuted = true;
		Run("wait 4", "click 500 300", "click 500 300");
		Assert.Equal(2, game.noOfHits);
		Assert.Single(log, "ball(Clone) plays ballHit once, volume 1");
	}

	[Fact]
	public void TerrainAndTheFallLimitBringTheBallBackToItsLastShot()
	{
		// From the level select the hole starts in the ball view.
		Start(before: () => PlayerPrefs.SetInt("Level", 2));
		// Aimed 9 to the side on hole one, the ball is brought back within 0.5 s to x and z of 0.
		// Each return logs a line containing ahhhh.
		Run("click 748 688", "click 205 234", "mouse 9", "click 500 300", "wait 1.3", "click 500 300", "wait 0.5");
		Assert.Equal(1, log.Count(l => l.Contains("ahhhh")));
		Assert.Equal((0, 0), (Ball.transform.position.x, Ball.transform.position.z));
		// After aiming back by 18, the second return puts the ball exactly at (0, 0.1, 0), the
		// place it was shot from.
		Run("wait 1", "mouse -18", "click 500 300", "wait 1.3", "click 500 300", "wait 3");
		Assert.Equal(2, log.Count(l => l.Contains("ahhhh")));
		Assert.Equal(new Vector3(0, 0.1f, 0), Ball.transform.position);

		// On hole 2 the same shot carries the ball past x = 2 with no return yet; the return comes
		// between 0.5 and 1.5 s after the shot.
		Run("key Escape", "click 780 440", "click 748 688", "click 355 234", "mouse 9", "click 500 300", "wait 1.3", "click 500 300", "wait 0.5");
		Assert.True(Ball.transform.position.x > 2);
		Assert.Equal(2, log.Count(l => l.Contains("ahhhh")));
		Run("wait 1");
		Assert.Equal(3, log.Count(l => l.Contains("ahhhh")));
		Assert.Equal(0, Ball.transform.position.x);
	}

	[Fact]
	public void ViewTurnsInBirdModeThenFollowsTheMouseAimsAndShadowsTheGround()
	{
		Start(before: () => PlayerPrefs.SetInt("Level", 2));
		Run("click 748 688", "click 355 234", "mouse 9", "click 500 300", "wait 1.3", "click 500 300", "wait 0.5");
		var shadow = GameObject.Find("shadow").GetComponent<Projector>();
		// The shadow projector's ignoreLayers is 256 half a second after the shot and becomes 1280
		// a second later.
		Assert.Equal(256, shadow.ignoreLayers);
		Run("wait 1");
		Assert.Equal(1280, shadow.ignoreLayers);
		// Restarting puts hole 2 in the bird view, which turns the view to a yaw of 15 within 1 s
		// and asks for a click.
		Run("key Escape", "click 780 319", "wait 1");
		Assert.True(game.isInBirdMode);
		Assert.Equal(15, View.rotation.eulerAngles.y, 0);
		Assert.Equal(new[] { "Click anywhere to play" }, Drawn("clickOnTheScreen"));
		// A click leaves the bird view and a mouse move of 2 brings the yaw to 20; Space then
		// turns it back to 0.
		Run("click 500 300", "mouse 2");
		Assert.False(game.isInBirdMode);
		Assert.Equal(20, View.rotation.eulerAngles.y, 1);
		Run("key Space");
		Assert.Equal(0, View.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void ArrowShowsOnlyWhileTheBallRestsOutsideTheHole()
	{
		Start();
		Run("click 748 688", "wait 0.1");
		var arrow = GameObject.Find("arrow").GetComponent<Renderer>();
		Assert.Equal("arrow", arrow.material.name);
		// The third click hits, so 0.3 s later the moving ball has hidden the arrow with the
		// invisible material; after 3 s at rest it shows again.
		Run("wait 1", "click 500 300", "click 500 300", "wait 0.3", "click 500 300");
		Assert.Equal("invisible", arrow.material.name);
		Run("wait 3");
		Assert.Equal("arrow", arrow.material.name);
		// In the hole the ball stops dead and the arrow stays hidden.
		Run("click 500 300", "wait 1.3", "click 500 300", "wait 4");
		Assert.True(game.isInHole);
		Assert.Equal(Vector3.zero, Ball.GetComponent<Rigidbody>().velocity);
		Assert.Equal("invisible", arrow.material.name);
	}

	[Fact]
	public void BoosterPushesTheBallAlongItsForward()
	{
		Start();
		// Turned by 18, the shot first runs towards negative z; a booster turns it to positive z
		// within the next 0.7 s.
		Run("click 748 688", "wait 1", "click 500 300", "mouse 18", "click 500 300", "wait 0.8", "click 500 300", "wait 0.3");
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.z < 0);
		Run("wait 0.7");
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.z > 0);
	}

	[Fact]
	public void FallLimitFollowsItsObjectsHeight()
	{
		Start();
		Run("click 748 688", "wait 0.02");
		// falllimit.fallLimit follows the y of the falllimit object within a frame: −5 at first,
		// then −2 after the object is moved.
		Assert.Equal(-5, falllimit.fallLimit);
		GameObject.Find("falllimit").transform.position.y = -2;
		Run("wait 0.02");
		Assert.Equal(-2, falllimit.fallLimit);
	}

	[Fact]
	public void SpriteSheetOffsetAndScaleFollowTheTime()
	{
		Start();
		Run("click 748 688");
		Time.time = 0.75f - 1 / 60f;
		Run("wait 0.02");
		var material = GameObject.Find("sprite").GetComponent<Renderer>().material;
		Vector2 offset = material.GetTextureOffset("_MainTex"), scale = material.GetTextureScale("_MainTex");
		// Scale 0.2 by 0.333 is one cell of a sheet five cells wide and three high, and offset x
		// 0.4 is two cells along.
		Assert.Equal(new[] { 0.4, 0.333, 0.2, 0.333 }, new[] { offset.x, offset.y, scale.x, scale.y }.Select(f => System.Math.Round(f, 3)));
	}

	[Fact]
	public void FullScreenImageScalesToTheScreen()
	{
		Start(before: () => { Screen.width = 1920; Screen.height = 1280; });
		Assert.Equal(new Vector3(2, 2, 0), GameObject.Find("Background").transform.localScale);
	}

	[Fact]
	public void ButtonSendsItsMessageOnlyWhileHovered()
	{
		Start();
		// A click with nothing hovered sends nothing; Button3D reacts only after the hover selects
		// it.
		Run("click 10 10");
		Assert.DoesNotContain("sendMessage", log);
		Run("hover Button3D");
		Assert.Contains("Button selected", log);
		Run("click 10 10");
		Assert.Equal(new[] { "SendMessage GUILogic(play) to Button3D", "sendMessage" }, log.SkipWhile(l => !l.StartsWith("SendMessage")));
		// Clicks on frames with and without a fixed step each send it once.
		Run("click 10 10", "click 10 10", "wait 0.02", "click 10 10", "click 10 10");
		Assert.Equal(5, log.Count(l => l == "sendMessage"));
		// Hovering off deselects the button, and the following click sends no message, so the
		// deselect line stays last.
		Run("hover none", "click 10 10");
		Assert.Equal("Button de-selected", log.Last());
	}

	[Fact]
	public void TouchPlayTapsTheBallAimsWithADoubleTapAndWalksTheTutorial()
	{
		Start(RuntimePlatform.Android);
		Run("tap 748 688", "wait 1");
		// On Android, after the start tap, the pause button is drawn with empty text and the
		// tutorial hint shows.
		Assert.Equal(new[] { "" }, Drawn("pausemenu"));
		Assert.Equal("Swipe here to aim", Text(312, 125));
		// A tap leaves the bird view and moves the tutorial to phase 2; a 100 px swipe then turns
		// the view to a yaw of 17.
		Run("tap 500 300");
		Assert.False(game.isInBirdMode);
		Assert.Equal(2, game.tutorialPhase);
		Run("wait 1", "swipe 500 300 100");
		Assert.Equal(17, View.rotation.eulerAngles.y, 1);
		// A double tap aims back at yaw 0 and reaches phase 3. A tap at 456 614 starts charging
		// (phase 4), and the next one hits.
		Run("tap 500 300", "tap 500 300");
		Assert.Equal(3, game.tutorialPhase);
		Assert.Equal(0, View.rotation.eulerAngles.y, 1);
		Run("tap 456 614", "wait 0.3");
		Assert.Equal(4, game.tutorialPhase);
		Assert.True(ballControl.hitPower > 1);
		Run("tap 456 614");
		Assert.Equal(1, game.noOfHits);
		Run("wait 3", "tap 456 614", "tap 456 614");
		Assert.Equal(2, game.noOfHits);
		// Two hits log two interstitial loads.
		Assert.Equal(2, log.Count(l => l == "AdmobAd: LoadInterstitialAd(True)"));
		// Tapping 512 64 pauses the game.
		Run("tap 512 64");
		Assert.Equal(game.pauseMenu, game.menu);
	}

	[Fact]
	public void MoreGamesAndTheDefaultAdvertOpenTheirAddressesAndSendTheirEvents()
	{
		Start();
		// Both the More Games button and the default advert open MoreGamesURL, each logging its
		// own analytics event after the opening.
		Run("click 748 548", "click 225 425");
		Assert.Equal(new[] {
			"OpenURL " + game.MoreGamesURL, "Analytics: More Games / ButtonClicked / Main Menu",
			"OpenURL " + game.MoreGamesURL, "Analytics: Internal Advertisements / Default Ad Clicked: linked to App Store / Main Menu" },
			log.Where(l => l.StartsWith("OpenURL") || l.StartsWith("Analytics")));
	}

	[Fact]
	public void BestOnlyGoesDownAndLevelOnlyUp()
	{
		// The stored best of 3 is beaten by a hole in one and drops to 1, while Level stays 5
		// because finishing hole one opens nothing above it.
		Start(before: () => { PlayerPrefs.SetInt("Level", 5); PlayerPrefs.SetInt("RecordLevel0", 3); });
		Run("click 748 688", "click 205 234");
		Run(HoleInOne.Skip(2).ToArray());
		Assert.Equal((1, 5), (PlayerPrefs.GetInt("RecordLevel0"), PlayerPrefs.GetInt("Level")));
		// A fresh Start forgets the earlier PlayerPrefs, so Level starts over. A stored best of 0
		// is not replaced by 1, and Level rises to 2.
		Start(before: () => PlayerPrefs.SetInt("RecordLevel0", 0));
		Run("click 748 688");
		Run(HoleInOne);
		Assert.Equal((0, 2), (PlayerPrefs.GetInt("RecordLevel0"), PlayerPrefs.GetInt("Level")));
	}

	[Fact]
	public void PowerBarSwingsBetweenZeroAndNine()
	{
		Start();
		Run("click 748 688", "wait 1", "click 500 300", "click 500 300");
		// Sampling 300 frames of 0.02 s, 6 s in all, catches the power at its top near 9, a drop
		// to near 0 after it, and a rise again above 1.
		var powers = Enumerable.Range(0, 300).Select(i => { Run("wait 0.02"); return ballControl.hitPower; }).ToList();
		Assert.InRange(powers.Max(), 8.9f, 9.1f);
		Assert.InRange(powers.Skip(powers.IndexOf(powers.Max())).Min(), -0.1f, 0.1f);
		Assert.True(powers.Last() > 1);
	}
}
