/*
 * Runs each job once from its start the way a player would: menus, level select, a won season
 * level, saves and goals, the kicker, the intro, old levels and their locks, the old HUD,
 * interstitials, the two input demos, the accordion and the array helpers. Because the class
 * inherits Play, each test begins with empty PlayerPrefs, time scale and volume at 1, and a fresh
 * printed log. A test drives a scene by pressing named methods, waiting in scaled time and calling
 * Shot, which waits for a new ball and enabled gloves before the ball touches its target.
 */
using com.ootii.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

/// <summary>One short test for each job, from its start, as a player would run it.</summary>
public class JobTests : Play
{
	[Fact]
	public void MainMenuLeadsToLevelSelectTheOldSeasonsAndStorePages ()
	{
		Load ("Home");
		Press ("playButton");
		Assert.Equal ("LevelSelect", Scene);
		Load ("mainMenu");
		Press ("seasonTwo");
		Assert.Equal ("SeasonTwoLevels", Scene);
		Press ("back");
		Assert.Equal ("mainMenu", Scene);
		// loadlevel takes the scene name as its argument, so the scene that loads must carry
		// exactly that name.
		Press ("loadlevel", "game3");
		Assert.Equal ("game3", Scene);
		Load ("Home");
		Press ("rate");
		Press ("more");
		Press ("btnAd1");
		Press ("btnAd2");
		// Splitting the log on the store prefix yields one more piece than the number of links
		// opened, so the four presses must leave five pieces.
		Assert.Equal (4, Printed.Split ("Application.OpenURL: https://play.google.com/store/apps/").Length - 1);
	}

	[Fact]
	public void PlayFunLoadsGame4 ()
	{
		Load ("mainMenu");
		Press ("playFun");
		// The name has a space and is a different scene from the game4 that the old HUD's next
		// button reaches.
		Assert.Equal ("game 4", Scene);
	}

	[Fact]
	public void LevelSelectOpensSavedLocksAndStartsTheChosenLevel ()
	{
		// The saved value is the level's own code, and the season key holds "Unlock", so level 2
		// of season 1 and season 2 should open while level 3 and season 3 stay locked.
		PlayerPrefs.SetString ("LevelCompleteS1L2", "S1L2");
		PlayerPrefs.SetString ("Season2", "Unlock");
		Load ("LevelSelect");
		// The locks are read only after one frame, once the scene's update has seen the saved
		// keys.
		Engine.Frame ();
		Assert.False (Shown ("LoadingScreen"));
		Assert.False (Shown ("Season1BtnLock2"));
		Assert.True (Shown ("Season1BtnLock3"));
		Assert.False (Shown ("Season2Lock"));
		Assert.True (Shown ("Season3Lock"));
		// Two season panels can be open together, and btnBack closes both.
		Press ("btnSeason1");
		Press ("btnSeason4");
		Assert.True (Shown ("Season1Panel") && Shown ("Season4Panel"));
		Press ("btnBack");
		Assert.False (Shown ("Season1Panel") || Shown ("Season4Panel"));
		Press ("btnHome");
		Assert.Equal ("Home", Scene);
	}

	[Fact]
	public void SeasonLevelIsWonAtItsTarget ()
	{
		Load ("LevelSelect");
		Press ("Season1Level1");
		// 7.1 seconds outlasts the seven-second intro during which play is off.
		Engine.Wait (7.1f);
		Assert.Equal ("Level 1", TextOf ("txtLevel"));
		Assert.Equal ("Target: 10", TextOf ("txtTarget"));
		Shot ("GoalNet");
		// A goal takes chances away from the top: Chance5 goes first and Chance4 stays.
		Assert.False (Shown ("Chance5"));
		Assert.True (Shown ("Chance4"));
		// Ten saves meet the level 1 target of 10. The next frame shows the win, stops time and
		// saves S1L2 under its own key.
		for (int n = 0; n < 10; n++)
			Shot ("Gloves");
		Engine.Frame ();
		Assert.True (Shown ("LevelCompletePanel"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal ("S1L2", PlayerPrefs.GetString ("LevelCompleteS1L2"));
		Press ("btnNext");
		Assert.Equal ("S1L2", PlayerPrefs.GetString ("CurrentLevel"));
		Engine.Frame ();
		// Level 2's target is five more than level 1's.
		Assert.Equal ("Target: 15", TextOf ("txtTarget"));
	}

	[Fact]
	public void SavesScoreAndGoalsCountFlashVibrateAndShake ()
	{
		Kickoff ("game1");
		Shot ("Gloves");
		Assert.Equal ("1", TextOf ("TextPlayerPoint"));
		// Assert.Single with ImageOn as its filter requires exactly one of the four praise images
		// to be enabled.
		Assert.Single (new [] { "good", "congratulations", "awsome", "notBad" }, ImageOn);
		// The gloves' collider is off right after a save, which is why Shot waits until it is
		// enabled again.
		Assert.False (Get<MeshCollider> ("Gloves").enabled);
		Shot ("GoalNet");
		Assert.Equal ("1", TextOf ("TextmissCatch"));
		Assert.True (ImageOn ("goalImage"));
		Assert.Contains ("Handheld.Vibrate", Printed);
		Assert.True (Get<CameraShaker2> ("MainCamera").shakeTimer > 0f);
		Shot ("Boundry");
		Assert.Equal ("Boundry: 1", TextOf ("textBoundryPoints"));
		Shot ("PlayerForHit");
		Assert.Contains ("Debug.Log: colides with foot", Printed);
	}

	[Fact]
	public void KickerBringsABallThatIsShotSpinsAndGoes ()
	{
		Kickoff ("game1");
		Assert.True (Shown ("PlayerForHit"));
		Vector3 force = Get<Rigidbody> ("FootBall").velocity;
		// The first ball's forward speed lies between 1000 and 1200.
		Assert.InRange (force.z, 1000f, 1200f);
		Quaternion before = Engine.Find ("FootBall").transform.localRotation;
		Engine.Frame ();
		// One frame must change the ball's local rotation, which shows that it spins.
		Assert.NotEqual (before, Engine.Find ("FootBall").transform.localRotation);
		// After a boundary hit the ball is gone within 0.6 s, and a new one shows within 3 s more.
		Engine.Hit ("FootBall", "Boundry");
		Engine.Wait (0.6f);
		Assert.False (Shown ("FootBall"));
		Engine.Wait (3f);
		Assert.True (Shown ("FootBall"));
	}

	[Fact]
	public void IntroKeepsPlayOffForSevenSeconds ()
	{
		Load ("game2");
		// At 6.9 s, just under seven, every play object is still hidden.
		Engine.Wait (6.9f);
		Assert.False (Shown ("Gloves") || Shown ("MainCamera") || Shown ("PlayerSpawner") || Shown ("LevelCheck"));
		Press ("playAnim");
		Assert.True (Get<Animation> ("AnimCamera").isPlaying);
		Engine.Wait (0.2f);
		// 0.2 s after playAnim, the play objects are shown and the animation camera is gone.
		Assert.True (Shown ("Gloves") && Shown ("MainCamera") && Shown ("five"));
		Assert.False (Shown ("AnimCamera"));
	}

	[Fact]
	public void OldLevelIsWonAtTwentyFiveSaves ()
	{
		Kickoff ("game3");
		for (int n = 0; n < 25; n++)
			Shot ("Gloves");
		Engine.Frame ();
		Assert.True (Shown ("levelCompletePanel"));
		// The win stores the scene's number, 3 for game3, as levelKey.
		Assert.Equal (3, PlayerPrefs.GetInt ("levelKey"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void OldUnlocksFollowLevelKeyEveryFrame ()
	{
		// levelKey 3 opens locks up to S1L4 but not S1L5. Raising it to 8 without a reload opens
		// S1L8 on the next frame, so the locks are reread every frame.
		PlayerPrefs.SetInt ("levelKey", 3);
		Load ("SeasonOneLevels");
		Engine.Frame ();
		Assert.False (Shown ("S1L4Lock"));
		Assert.True (Shown ("S1L5Lock"));
		PlayerPrefs.SetInt ("levelKey", 8);
		Engine.Frame ();
		Assert.False (Shown ("S1L8Lock"));
	}

	[Fact]
	public void OldHudPausesResumesMovesOnAndMutes ()
	{
		Kickoff ("game3");
		Press ("pause");
		Assert.True (Shown ("pausePanel"));
		Assert.Equal (0f, Time.timeScale);
		// Pausing also shows an ad.
		Assert.Contains ("Advertisement.Show", Printed);
		Press ("resume");
		Assert.False (Shown ("pausePanel"));
		Assert.Equal (1f, Time.timeScale);
		Press ("soundOffMethod");
		Assert.Equal (0f, AudioListener.volume);
		Assert.False (Shown ("soundOn"));
		Press ("soundOnMethod");
		Assert.Equal (1f, AudioListener.volume);
		// next moves from game3 to game4.
		Press ("next");
		Assert.Equal ("game4", Scene);
		Press ("mainMenu");
		Assert.Equal ("mainMenu", Scene);
	}

	[Fact]
	public void InterstitialShowsOnEverySecondSceneStart ()
	{
		// With prefs empty, the first start of game5 shows no interstitial and the second start
		// does.
		Load ("game5");
		Engine.Frame ();
		Assert.DoesNotContain ("AdMob interstitial", Printed);
		Load ("game5");
		Engine.Frame ();
		Assert.Contains ("AdMob interstitial", Printed);
	}

	[Fact]
	public void CameraInputDemoMovesOnUpAndShowsItsInfo ()
	{
		Load ("CameraInputDemo");
		Engine.Frame ();
		Assert.Contains ("Welcome to this customized input example", Engine.Show ());
		Press ("ShowInformation", "first stop");
		Assert.Contains ("GUI label: first stop", Engine.Show ());
		// Holding up for one second hides the label and moves the walker about 4 units along z.
		Engine.Hold ("up", 1f);
		Assert.DoesNotContain ("GUI label", Engine.Show ());
		Assert.Equal (4f, Engine.Find ("Walker").transform.position.z, 1);
		// Within 5 more seconds the walker reaches x = 10 and the label returns.
		Engine.Wait (5f);
		Assert.Equal (10f, Engine.Find ("Walker").transform.position.x, 3);
		Assert.Contains ("GUI label: first stop", Engine.Show ());
	}

	[Fact]
	public void PathInputDemoScrubsWithArrowsAndTurnsOnLeft ()
	{
		Load ("PathInputDemo");
		Engine.Frame ();
		// Right held for 1 s moves the walker 4 units and sets Speed to 4. Left held for 0.5 s
		// moves it back 2 units and turns it to 180°. A frame with no key resets Speed to 0.
		Engine.Hold ("right", 1f);
		Assert.Equal (4f, Engine.Find ("Walker").transform.position.z, 1);
		Assert.Equal (4f, Get<Animator> ("Walker").GetFloat ("Speed"));
		Engine.Hold ("left", 0.5f);
		Assert.Equal (2f, Engine.Find ("Walker").transform.position.z, 1);
		Assert.Equal (180f, Engine.Find ("Walker").transform.localEulerAngles.y, 1);
		Engine.Frame ();
		Assert.Equal (0f, Get<Animator> ("Walker").GetFloat ("Speed"));
	}

	[Fact]
	public void AccordionBringsItsRequiredComponents ()
	{
		Load ("LevelSelect");
		GameObject scroller = Engine.Find ("SeasonsScroller");
		// AddComponent adds each component that Accordion's [RequireComponent] names, so all three
		// are found without being added by hand.
		Assert.NotNull (scroller.GetComponent<VerticalLayoutGroup> ());
		Assert.NotNull (scroller.GetComponent<ContentSizeFitter> ());
		Assert.NotNull (scroller.GetComponent<ToggleGroup> ());
		Accordion accordion = scroller.GetComponent<Accordion> ();
		Assert.Equal (Accordion.Transition.Instant, accordion.transition);
		Assert.Equal (0.3f, accordion.transitionDuration);
	}

	[Fact]
	public void ArrayHelpersRemoveSortAndFind ()
	{
		int[] items = { 5, 3, 9, 1 };
		// The array is passed by ref because its length can't change: removing index 1 (the 3)
		// must hand back a new three-element array.
		ArrayExt.RemoveAt (ref items, 1);
		Assert.Equal (new [] { 5, 9, 1 }, items);
		// The comparison a - b sorts in ascending order.
		items.Sort ((a, b) => a - b);
		Assert.Equal (new [] { 1, 5, 9 }, items);
		Assert.True (items.Contains (9));
		Assert.False (items.Contains (3));
	}
}
