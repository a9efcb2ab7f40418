/*
 * Checks the rules that the jobs rest on across their whole ranges: each season level's label,
 * target, next step and unlock; the miss limit; the old levels' win and loss counts and lock
 * thresholds; the interstitial's alternation; the quit steps; the gloves' pause and box; ball
 * speed; the path scrub's ends; and the array helpers' edge cases. Many tests loop over six
 * seasons of eight levels, build codes with Code, and write PlayerPrefs directly before loading so
 * that a scene starts in a chosen state.
 */
using System;
using com.ootii.Collections;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
	/// <summary>
	/// Builds a level code, for example Code (2, 3) gives "S2L3".
	/// </summary>
	static string Code (int season, int level) { return "S" + season + "L" + level; }

	[Fact]
	public void EachSeasonLevelHasItsLabelAndTarget ()
	{
		// Each season's level 1 target; later levels add 5 each, or 10 in season 6. For example,
		// S1L3 is 10 + 2 × 5 = 20 and S6L8 is 30 + 7 × 10 = 100.
		int[] first = { 10, 15, 25, 25, 25, 30 };
		for (int s = 1; s <= 6; s++)
			for (int l = 1; l <= 8; l++) {
				// CurrentLevel is set before the load so that the season scene starts at that
				// level.
				PlayerPrefs.SetString ("CurrentLevel", Code (s, l));
				Load ("Season" + s);
				Engine.Frame ();
				Assert.Equal ("Level " + l, TextOf ("txtLevel"));
				Assert.Equal ("Target: " + (first [s - 1] + (l - 1) * (s == 6 ? 10 : 5)), TextOf ("txtTarget"));
			}
	}

	[Fact]
	public void SixthMissEndsTheGameAndFiveHideEveryChance ()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L1");
		Kickoff ("Season2");
		// Five goals hide Chance1 to Chance3 but leave play running at time scale 1. Only the
		// sixth goal opens GameOverPanel and stops time.
		for (int n = 0; n < 5; n++)
			Shot ("GoalNet");
		Engine.Frame ();
		Assert.False (Shown ("Chance1") || Shown ("Chance2") || Shown ("Chance3"));
		Assert.False (Shown ("GameOverPanel"));
		Assert.Equal (1f, Time.timeScale);
		Shot ("GoalNet");
		Assert.True (Shown ("GameOverPanel"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void NextGoesUpASeasonThenBackToLevelSelectOrHome ()
	{
		for (int s = 1; s <= 6; s++)
			for (int l = 1; l <= 8; l++) {
				PlayerPrefs.SetString ("CurrentLevel", Code (s, l));
				Load ("Season" + s);
				Press ("btnNext");
				// Next from level 8 wraps CurrentLevel to level 1 of the same season and leaves
				// the scene: S3L8 gives S3L1 and LevelSelect, while S6L8 gives S6L1 and Home.
				Assert.Equal (Code (s, l < 8 ? l + 1 : 1), PlayerPrefs.GetString ("CurrentLevel"));
				Assert.Equal (l < 8 ? "Season" + s : s < 6 ? "LevelSelect" : "Home", Scene);
			}
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelOrSeason ()
	{
		// One load serves all 48 cases, since LevelComplete is pressed directly after CurrentLevel
		// changes.
		Load ("Season1");
		for (int s = 1; s <= 6; s++)
			for (int l = 1; l <= 8; l++) {
				// Clearing prefs each time keeps an earlier unlock from passing the check.
				PlayerPrefs.DeleteAll ();
				PlayerPrefs.SetString ("CurrentLevel", Code (s, l));
				Press ("LevelComplete");
				// Below level 8 the next level's code is saved under its own key. At level 8 the
				// next season's key gets "Unlock", so season 6 writes Season7.
				if (l < 8)
					Assert.Equal (Code (s, l + 1), PlayerPrefs.GetString ("LevelComplete" + Code (s, l + 1)));
				else
					Assert.Equal ("Unlock", PlayerPrefs.GetString ("Season" + (s + 1)));
			}
	}

	[Fact]
	public void SeasonButtonsPauseMuteRestartAndGoHome ()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L2");
		Load ("Season3");
		Engine.Frame ();
		// btnPause and btnSound each toggle, so a second press undoes the first.
		Press ("btnPause");
		Assert.True (Shown ("PausePanel"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("Advertisement.Show", Printed);
		Press ("btnPause");
		Assert.False (Shown ("PausePanel"));
		Assert.Equal (1f, Time.timeScale);
		Press ("btnSound");
		Assert.Equal (0f, AudioListener.volume);
		Assert.True (Shown ("SoundOff") && !Shown ("SoundOn"));
		Press ("btnSound");
		Assert.Equal (1f, AudioListener.volume);
		Assert.True (Shown ("SoundOn") && !Shown ("SoundOff"));
		Press ("btnPause");
		// Restarting from the pause reloads Season3 with time back at 1 and prints an
		// interstitial.
		Press ("btnRestart");
		Engine.Frame ();
		Assert.Equal ("Season3", Scene);
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("AdMob interstitial", Printed);
		Press ("btnMenu");
		Assert.Equal ("Home", Scene);
	}

	[Fact]
	public void OldLevelWinsOnlyAtExactlyTwentyFiveSavesUnderFiveGoals ()
	{
		// Each of game1 to game25 is forced to 25 saves. With 4 goals it wins and stores its own
		// number as levelKey. game2 gets 5 goals, so it doesn't win and levelKey reads 0.
		for (int n = 1; n <= 25; n++) {
			Kickoff ("game" + n);
			Get<CollisionWithGloves> ("Gloves").playerPoints = 25;
			Get<CollisionWithNetGoal> ("GoalNet").missCatchCounter = n == 2 ? 5 : 4;
			Engine.Frame ();
			Assert.Equal (n != 2, Shown ("levelCompletePanel"));
			Assert.Equal (n == 2 ? 0 : n, PlayerPrefs.GetInt ("levelKey"));
			PlayerPrefs.DeleteAll ();
		}
		// A win in game1 leaves a higher levelKey of 10 as it is.
		PlayerPrefs.SetInt ("levelKey", 10);
		Kickoff ("game1");
		Get<CollisionWithGloves> ("Gloves").playerPoints = 25;
		Engine.Frame ();
		Assert.Equal (10, PlayerPrefs.GetInt ("levelKey"));
		Kickoff ("game2");
		// 24 goals don't end game2; 25 do, and time stops.
		Get<CollisionWithNetGoal> ("GoalNet").missCatchCounter = 24;
		Engine.Frame ();
		Assert.False (Shown ("gameOverPanel"));
		Get<CollisionWithNetGoal> ("GoalNet").missCatchCounter = 25;
		Engine.Frame ();
		Assert.True (Shown ("gameOverPanel"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void OldLocksOpenJustPastTheirThresholds ()
	{
		// Each row is a scene followed by pairs of lock name and threshold. A lock shows while
		// levelKey equals its threshold and hides at one above it; for example, S2L3Lock shows at
		// 9 and hides at 10.
		string[] table = {
			"mainMenu seasonTwoLock 7 seasonThreeLock 15",
			"SeasonOneLevels S1L2Lock 0 S1L3Lock 1 S1L4Lock 2 S1L5Lock 3 S1L6Lock 4 S1L7Lock 5 S1L8Lock 6",
			"SeasonTwoLevels S2L2Lock 7 S2L3Lock 9 S2L4Lock 10 S2L5Lock 11 S2L6Lock 12 S2L7Lock 14 S2L8Lock 15",
			"SeasonThreeLevels S3L2Lock 17 S3L3Lock 18 S3L4Lock 19 S3L5Lock 20 S3L6Lock 21 S3L7Lock 22 S3L8Lock 23 S3L9Lock 24"
		};
		foreach (string row in table) {
			string[] cell = row.Split (' ');
			for (int i = 1; i < cell.Length; i += 2) {
				PlayerPrefs.SetInt ("levelKey", int.Parse (cell [i + 1]));
				Load (cell [0]);
				Engine.Frame ();
				Assert.True (Shown (cell [i]), cell [i]);
				// The scene isn't reloaded, so the next frame alone must reread levelKey.
				PlayerPrefs.SetInt ("levelKey", int.Parse (cell [i + 1]) + 1);
				Engine.Frame ();
				Assert.False (Shown (cell [i]), cell [i]);
			}
		}
	}

	[Fact]
	public void OldNextAndRestartStopAtTheEndOfTheirRange ()
	{
		Load ("game25");
		// next from the last old level returns to mainMenu.
		Press ("next");
		Assert.Equal ("mainMenu", Scene);
		Load ("game1");
		Engine.Frame ();
		Press ("pause");
		// Restart from the pause reloads game1, and after a frame time is at 1 again.
		Press ("restart");
		Assert.Equal ("game1", Scene);
		Engine.Frame ();
		Assert.Equal (1f, Time.timeScale);
		Load ("game 4");
		Press ("next");
		// After next and restart, the scene is still "game 4".
		Press ("restart");
		Engine.Frame ();
		Assert.Equal ("game 4", Scene);
	}

	[Fact]
	public void InterstitialAlternatesAndAnyOtherValueSkipsIt ()
	{
		for (int n = 0; n < 3; n++) {
			Load ("game5");
			Engine.Frame ();
		}
		// One occurrence leaves two pieces: of three starts, only the second shows an
		// interstitial.
		Assert.Equal (2, Printed.Split ("AdMob interstitial").Length);
		// Any other value, here 2, is left unchanged and shows no interstitial.
		PlayerPrefs.SetInt ("NewLevel", 2);
		Load ("game5");
		Engine.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("NewLevel"));
		Assert.Equal (2, Printed.Split ("AdMob interstitial").Length);
	}

	[Fact]
	public void QuitAsksThenShowsAnAdThenQuits ()
	{
		Load ("Home");
		Engine.Frame ();
		// quit opens a panel, no closes it, and yes first shows an interstitial without quitting.
		Press ("quit");
		Assert.True (Shown ("quitPanel"));
		Press ("no");
		Assert.False (Shown ("quitPanel"));
		Press ("yes");
		Assert.Contains ("AdMob interstitial", Printed);
		Assert.False (Engine.quit);
		Load ("Home");
		Engine.Frame ();
		// After a reload, the first yes still doesn't quit; the second prints Application.Quit and
		// sets the quit flag.
		Press ("yes");
		Assert.False (Engine.quit);
		Press ("yes");
		Assert.True (Engine.quit);
		Assert.Contains ("Application.Quit", Printed);
	}

	[Fact]
	public void SaveWithinTheGlovesPauseCountsNothingAndEffectsEnd ()
	{
		Kickoff ("game6");
		// The second hit comes inside the gloves' pause, so only one save is counted.
		Engine.Hit ("FootBall", "Gloves");
		Engine.Hit ("FootBall", "Gloves");
		Assert.Equal ("1", TextOf ("TextPlayerPoint"));
		Engine.Wait (0.6f);
		Assert.DoesNotContain (new [] { "good", "congratulations", "awsome", "notBad" }, ImageOn);
		// The praise images are off by 0.6 s and the gloves are enabled again by 1.7 s.
		Engine.Wait (1.1f);
		Assert.True (Get<MeshCollider> ("Gloves").enabled);
		Shot ("GoalNet");
		Engine.Wait (0.6f);
		Assert.False (ImageOn ("goalImage"));
		// Once the shake ends, the camera is back at x = -1.375913.
		Assert.Equal (-1.375913f, Engine.Find ("MainCamera").transform.position.x, 4);
		Shot ("Boundry");
		// Boundary hits have no pause: a direct hit right after Shot still counts, giving 2.
		Engine.Hit ("FootBall", "Boundry");
		Assert.Equal ("Boundry: 2", TextOf ("textBoundryPoints"));
	}

	[Fact]
	public void BallIsFasterFromTheSixthSaveToTheTenth ()
	{
		Kickoff ("game7");
		// Twelve saves. saves + 1 is the count so far, so with saves = 5 the sixth save makes the
		// next kick fast, and with saves = 10 the eleventh makes it normal again.
		for (int saves = 0; saves <= 11; saves++) {
			Shot ("Gloves");
			// 3.2 s is enough time for the next kick to be given its speed.
			Engine.Wait (3.2f);
			float forward = Get<Rigidbody> ("FootBall").velocity.z;
			if (saves + 1 > 5 && saves + 1 <= 10)
				Assert.InRange (forward, 1500f, 1700f);
			else
				Assert.InRange (forward, 1000f, 1200f);
		}
	}

	[Fact]
	public void GlovesStayInTheirBoxWhereverThePointerGoes ()
	{
		Kickoff ("game8");
		// Pointer at the middle of the 800 × 480 screen puts the gloves at the middle of their
		// box; the two screen corners put them at the box's corners, with z unchanged.
		Engine.Mouse (400f, 240f);
		Engine.Frame ();
		Vector3 middle = Engine.Find ("Gloves").transform.position;
		Assert.Equal (-1.375913f, middle.x, 3);
		Assert.Equal (9.292828f, middle.y, 3);
		Engine.Mouse (0f, 0f);
		Engine.Frame ();
		Assert.Equal ("(-5.08, 7.74, -127.07)", Engine.Find ("Gloves").transform.position.ToString ());
		Engine.Mouse (800f, 480f);
		Engine.Frame ();
		Assert.Equal ("(2.56, 10.39, -127.07)", Engine.Find ("Gloves").transform.position.ToString ());
	}

	[Fact]
	public void EachLevelLockOpensForItsOwnCodeOnly ()
	{
		for (int s = 1; s <= 6; s++)
			for (int l = 1; l <= 8; l++) {
				PlayerPrefs.DeleteAll ();
				// Level l gets its own code, while the next level (l % 8 + 1, so 8 wraps to 1)
				// gets a wrong one and must stay locked.
				PlayerPrefs.SetString ("LevelComplete" + Code (s, l), Code (s, l));
				PlayerPrefs.SetString ("LevelComplete" + Code (s, l % 8 + 1), Code (s, l));
				// Lower-case "unlock" doesn't open the season lock, yet the level button still
				// starts the level.
				PlayerPrefs.SetString ("Season" + s, "unlock");
				Load ("LevelSelect");
				Engine.Frame ();
				Assert.False (Shown ("Season" + s + "BtnLock" + l));
				Assert.True (Shown ("Season" + s + "BtnLock" + (l % 8 + 1)));
				Assert.True (Shown ("Season" + s + "Lock"));
				Press ("Season" + s + "Level" + l);
				Assert.Equal (Code (s, l), PlayerPrefs.GetString ("CurrentLevel"));
				Assert.Equal ("Season" + s, Scene);
			}
	}

	[Fact]
	public void PathScrubStopsAtBothEnds ()
	{
		Load ("PathInputDemo");
		Engine.Frame ();
		// Left at the path's start stays at z = 0, and right held past the end stops at (10, 0,
		// 10); both leave Speed at 0.
		Engine.Hold ("left", 0.5f);
		Assert.Equal (0f, Engine.Find ("Walker").transform.position.z);
		Assert.Equal (0f, Get<Animator> ("Walker").GetFloat ("Speed"));
		Engine.Hold ("right", 10f);
		Assert.Equal ("(10.00, 0.00, 10.00)", Engine.Find ("Walker").transform.position.ToString ());
		Assert.Equal (0f, Get<Animator> ("Walker").GetFloat ("Speed"));
	}

	[Fact]
	public void ArrayHelpersLeaveBadIndexesAndEmptyArraysAlone ()
	{
		string[] none = new string[0];
		// Removing from an empty array, or at index -1 or 3, changes nothing.
		ArrayExt.RemoveAt (ref none, 0);
		Assert.Empty (none);
		string[] items = { "a", "b", "c" };
		ArrayExt.RemoveAt (ref items, -1);
		ArrayExt.RemoveAt (ref items, 3);
		Assert.Equal (new [] { "a", "b", "c" }, items);
		// Removing index 2 and then index 0 from a, b, c leaves only b.
		ArrayExt.RemoveAt (ref items, 2);
		ArrayExt.RemoveAt (ref items, 0);
		Assert.Equal (new [] { "b" }, items);
		Assert.Throws<NullReferenceException> (() => new [] { null, "b" }.Contains ("b"));
	}
}
