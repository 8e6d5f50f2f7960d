/*
 * Drives the game the way a player would and checks the results. Each test loads a scene directly
 * or starts a round with Play, advances the engine by frames or by seconds, and sends clicks,
 * mouse input and touch input. It then asserts on GameManager fields, PlayerPrefs keys, which
 * named objects exist, and the lines the game printed to the captured console. The base
 * constructor resets the static engine, so every test starts clean. Calling Play again inside a
 * test reloads the menu before the next round. BurnLines(false) keeps balls from being lost, so
 * timing checks are not cut short by a game over.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One test a job of shared/jobs.md, numbered as there.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Tests assign a fresh Input.touches array before each RunFrame to begin, move, hold or lift
    /// fingers, and the fingerId is what ties one frame's touch to the next.
    /// </summary>
    private static Touch Finger(int id, TouchPhase phase, float x, float y) =>
        new Touch { fingerId = id, phase = phase, position = new Vector2(x, y) };

    [Fact]
    public void Job01_MenuSeedsScoresAndItsButtonsLoadTheirScenes()
    {
        SceneManager.LoadScene(0);
        Engine.RunFrame();
        // One frame after loading the menu is enough for Initialize to be 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Initialize"));
        // The difficulty buttons and their images only exist once Play has been clicked.
        Assert.Null(Find("Easy"));
        Assert.Null(Find("HardImage"));
        Click("Play");
        Assert.NotNull(Find("Easy"));
        Assert.NotNull(Find("HardImage"));

        // The hard score is set before the high-score screen opens and is read back after Back and
        // a frame, so visiting that screen must leave a stored score unchanged.
        PlayerPrefs.SetInt("hardHighScore", 9);
        Click("High scores");
        Assert.NotNull(Find("HighScore"));
        Click("Back");
        Engine.RunFrame();
        Assert.Equal(9, PlayerPrefs.GetInt("hardHighScore"));

        // The handler is removed straight after the click because Application.quitting is static
        // and would otherwise carry over into later tests.
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Click("Quit");
        Application.quitting -= onQuit;
        Assert.True(quit);

        Click("How to play");
        // The menu's SceneManager object being gone while a Back button exists is how the test
        // knows that How to play replaced the menu.
        Assert.Null(Find("SceneManager"));
        Assert.NotNull(Find("Back"));
    }

    [Fact]
    public void Job02_HardRoundLaunchesThreeBallsOneAfterAnother()
    {
        var game = Play("Hard");
        Assert.Equal("hard", PlayerPrefs.GetString("difficulty"));
        Assert.Contains("banner hidden", output.ToString());
        // On hard, the round starts at level 2 with yeniTop 15 and yalanciTop 45.
        Assert.Equal((2, 15, 45), (game.level, game.yeniTop, game.yalanciTop));
        // The score text and Play again belong to the game-over view, so neither exists yet.
        Assert.Null(Find("ScoreText"));
        Assert.Null(Find("Play again"));
        // With burn lines off no ball is lost, so the counts depend only on launch timing: one
        // ball is out after 1.3 seconds and three by about 13 seconds, and all three are still in
        // topDizisi.
        BurnLines(false);
        Engine.RunSeconds(1.3f);
        Assert.Equal(1, game.toplamCikanTop);
        Engine.RunSeconds(12);
        Assert.Equal(3, game.toplamCikanTop);
        Assert.Equal(3, game.topDizisi.Count);
    }

    [Fact]
    public void Job03_BallAppearsAfterTheSpinAndFollowsTheArrow()
    {
        var game = Play("Easy");
        BurnLines(false);
        // The arrow shows the spinning sprite until a ball is launched.
        Assert.Equal("okDonen", game.ok.GetComponent<SpriteRenderer>().sprite.name);
        Engine.RunSeconds(1);
        // After a full second of spinning no ball has appeared yet.
        Assert.Empty(game.topDizisi);
        // This launch is requested while the arrow still spins, and the final checks show when its
        // ball actually comes.
        game.tryToTopOlusum();
        Engine.RunSeconds(0.1f);
        var ball = Assert.Single(game.topDizisi);
        Assert.Equal("ok", game.ok.GetComponent<SpriteRenderer>().sprite.name);
        // The ball starts at the origin, so its later position is also its displacement, and
        // comparing the normalized vectors shows it moved along the arrow to three decimals.
        Assert.Equal(Vector2.zero, (Vector2)ball.transform.position);
        Vector2 arrow = game.ok.position;
        Engine.RunSeconds(0.3f);
        Vector2 moved = ball.transform.position;
        Assert.True(moved.magnitude > 0.5f);
        Assert.Equal(arrow.normalized.x, moved.normalized.x, 3);
        Assert.Equal(arrow.normalized.y, moved.normalized.y, 3);

        // The launch asked for during the spin waits for the first to finish, then follows.
        Engine.RunSeconds(2.5f);
        Assert.Equal(1, game.toplamCikanTop);
        Engine.RunSeconds(2.5f);
        Assert.Equal(2, game.toplamCikanTop);
    }

    [Fact]
    public void Job04_CounterScoresBallsLessLevelOncePerPass()
    {
        var game = Play("Easy");
        BurnLines(false);
        game.tryToTopOlusum();
        Engine.RunSeconds(5.5f);
        foreach (var ball in game.topDizisi)
            Body(ball).velocity = Vector2.zero;
        Engine.RunSeconds(0.3f);
        int score = game.score;
        Place(game.topDizisi[0], 0, 2);
        // Moving the ball from the origin to (0, 2) crosses the counter once, adds 2, and the
        // score text shows the same number.
        Assert.Equal(score + 2, game.score);
        Assert.Equal((score + 2).ToString(), game.gameScoreText.text);
        Assert.Contains("sound counter at 0.75", output.ToString());
        Place(game.topDizisi[0], 0, 0);
        // Crossing back and forth again at once adds nothing, because a second pass this soon is
        // ignored.
        Place(game.topDizisi[0], 0, 2);
        Assert.Equal(score + 2, game.score);
        Engine.RunSeconds(0.2f);
        Place(game.topDizisi[0], 0, 0);
        // After 0.2 seconds a new pass counts again, for a total gain of 4.
        Place(game.topDizisi[0], 0, 2);
        Assert.Equal(score + 4, game.score);

        // On medium, one ball less level 1 is 0, raised to 1.
        game = Play("Medium");
        BurnLines(false);
        Engine.RunSeconds(1.3f);
        score = game.score;
        Place(game.topDizisi[0], 0, -2);
        // The medium ball scores exactly 1, the minimum that the comment above describes.
        Assert.Equal(score + 1, game.score);
    }

    [Fact]
    public void Job04_HitThresholdsBringBallsAndDecoys()
    {
        var game = Play("Easy");
        BurnLines(false);
        // Calls Score(1) until carpmaSayisi reaches n, so each check runs right at a threshold;
        // the loop ends only because those calls raise carpmaSayisi.
        Action<int> hitsUpTo = n => { while (game.carpmaSayisi < n) game.Score(1); };
        Engine.RunSeconds(3.5f);
        hitsUpTo(5);
        // At 5 hits yeniTop becomes 15, ten past the hit count, and a second ball follows 1.3
        // seconds later.
        Assert.Equal(15, game.yeniTop);
        Engine.RunSeconds(1.3f);
        Assert.Equal(2, game.toplamCikanTop);
        hitsUpTo(15);
        // The asserted yalanciTop values grow in steps of 10, 20 and 30 (15 to 25, 25 to 45, 45 to
        // 75), and each step is followed by one more decoy within 8 seconds.
        Assert.Equal(25, game.yalanciTop);
        Engine.RunSeconds(8);
        Assert.Equal("Top(Yalancı)", Assert.Single(game.yalanciTopDizisi).tag);
        hitsUpTo(25);
        Assert.Equal(45, game.yalanciTop);
        Engine.RunSeconds(8);
        Assert.Equal(2, game.yalanciTopSayisi);

        // With two decoys made, the next threshold turns the first back into a plain-looking ball.
        hitsUpTo(45);
        // No third decoy is made: the first decoy gets the Top(Yalancıı) tag and the plain ball
        // sprite, and the second keeps the decoy tag.
        Assert.Equal(2, game.yalanciTopDizisi.Count);
        Assert.Equal("Top(Yalancıı)", game.yalanciTopDizisi[0].tag);
        Assert.Equal("top", game.yalanciTopDizisi[0].GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("Top(Yalancı)", game.yalanciTopDizisi[1].tag);
        Assert.Equal(75, game.yalanciTop);
    }

    [Fact]
    public void Job05_LosingABallEndsTheRoundByTheDifficultysRule()
    {
        // Hard: a ball lost before three were launched; the lower score leaves the best one.
        var game = Play("Hard");
        PlayerPrefs.SetInt("hardHighScore", 5);
        // Burn lines stay on here, so the first ball is lost before any other is launched.
        RunUntilGameOver();
        Assert.True(game.gameOver);
        Assert.Equal(1, game.toplamCikanTop);
        Assert.Empty(game.topDizisi);
        // The printed topAzaldiCagirildi line shows the loss path ran.
        Assert.Contains("topAzaldiCagirildi", output.ToString());
        // The final text is "Score : " followed by the score.
        Assert.Equal("Score : " + game.score, game.scoreText.text);
        Assert.Equal(5, PlayerPrefs.GetInt("hardHighScore"));
        Assert.NotNull(Find("Play again"));

        // Medium: two launched and one left; the other ball is disabled and the higher score stored.
        game = Play("Medium");
        BurnLines(false);
        Engine.RunSeconds(5.5f);
        var kept = game.topDizisi[0];
        BurnLines(true);
        // Only the second ball is moved onto the left burn line, so exactly one of the two
        // launched balls is lost.
        Place(game.topDizisi[1], -3.2f, 0);
        Assert.True(game.gameOver);
        Assert.True(Body(kept).isKinematic);
        Assert.False(kept.GetComponent<Collider2D>().enabled);
        Assert.True(game.score > 0);
        Assert.Equal(game.score, PlayerPrefs.GetInt("mediumHighScore"));

        // Easy: goes on while a ball is left; going from four balls to three moves the next extra ball on.
        game = Play("Easy");
        BurnLines(false);
        game.tryToTopOlusum();
        Engine.RunSeconds(5.5f);
        // mevcutTopSayisi is forced to 4, so the next loss takes the count from four to three.
        game.mevcutTopSayisi = 4;
        BurnLines(true);
        // This loss leaves the round running and sets yeniTop ten past the current hit count.
        Place(game.topDizisi[0], 3.2f, 0);
        Assert.False(game.gameOver);
        Assert.Equal(game.carpmaSayisi + 10, game.yeniTop);
        // The lost ball has been removed, so topDizisi[0] is now the other ball, and losing it at
        // the top ends the round.
        Place(game.topDizisi[0], 0, 5.2f);
        Assert.True(game.gameOver);
    }

    [Fact]
    public void Job06_BannerThenInterstitialAndTheGameCounter()
    {
        Play("Easy");
        // mark is the output length before the round, so Substring(mark) looks only at lines
        // printed after it.
        int mark = output.ToString().Length;
        RunUntilGameOver();
        Assert.Contains("banner shown", output.ToString().Substring(mark));
        Click("Play again");
        // Play again raises the game counter to 2 and hides the banner.
        Assert.Equal(2, GameCounter.instance.getGameCount());
        Assert.Contains("banner hidden", output.ToString().Substring(mark));
        Engine.RunFrame();
        mark = output.ToString().Length;
        RunUntilGameOver();
        // The second game over shows an interstitial and no banner.
        Assert.Contains("interstitial shown", output.ToString().Substring(mark));
        Assert.DoesNotContain("banner shown", output.ToString().Substring(mark));
        Click("Menu");
        // \r is stripped so the order check (destroy, then load) does not depend on the platform's
        // newline; Menu also resets the counter to 0 and returns to the menu.
        Assert.Contains("interstitial destroyed\ninterstitial loaded", output.ToString().Substring(mark).Replace("\r", ""));
        Assert.Equal(0, GameCounter.instance.getGameCount());
        Assert.NotNull(Find("SceneManager"));

        Play("Easy");
        // Back from the game scene also leads to the menu.
        Click("Back");
        Assert.NotNull(Find("SceneManager"));
    }

    [Fact]
    public void Job07_PauseFreezesBallsAndTouchUntilTheCountdownEnds()
    {
        var game = Play("Easy");
        BurnLines(false);
        Engine.RunSeconds(1.3f);
        var ball = game.topDizisi[0];
        // The heading is taken before the pause so it can be compared with the heading after
        // resuming.
        var direction = Body(ball).velocity.normalized;
        Click("Pause");
        Vector2 at = ball.transform.position;
        Engine.RunSeconds(1);
        Assert.Equal(at, (Vector2)ball.transform.position);
        // While paused the ball stays put and the TouchController object is gone.
        Assert.Null(Find("TouchController"));
        Click("Resume");
        // The countdown starts at 3, still shows 1 after two seconds with paused true, and only
        // after the third second does paused turn false.
        Assert.Equal("3", game.pauseBreakCounter.text);
        Engine.RunSeconds(2);
        Assert.Equal("1", game.pauseBreakCounter.text);
        Assert.True(game.paused);
        Engine.RunSeconds(1);
        Assert.False(game.paused);
        // The ball comes back at speed 3.43 on its old heading.
        Assert.Equal(3.43f, Body(ball).velocity.magnitude, 3);
        Assert.Equal(direction.x, Body(ball).velocity.normalized.x, 3);

        Input.touches = new[] { Finger(1, TouchPhase.Began, -2.8f, 0) };
        Engine.RunFrame();
        Input.touches = new[] { Finger(1, TouchPhase.Moved, -2.8f, 0.5f) };
        Engine.RunFrame();
        // A drag of 0.5 on the left side moves RacketSol to y 0.5, which shows touch control is
        // back after the pause.
        Assert.Equal(0.5f, Find("RacketSol").transform.position.y, 3);
    }

    [Fact]
    public void Job07_BallSpawnedWhilePausedGetsItsPushOnResume()
    {
        var game = Play("Easy");
        BurnLines(false);
        Click("Pause");
        // The launch is requested after pausing, so the ball appears at the origin and stays
        // there.
        game.tryToTopOlusum();
        Engine.RunSeconds(1.5f);
        var ball = Assert.Single(game.topDizisi);
        Vector2 arrow = game.ok.position;
        Assert.Equal(Vector2.zero, (Vector2)ball.transform.position);
        Click("Resume");
        Engine.RunSeconds(3.1f);
        Vector2 moved = ball.transform.position;
        // After Resume and the three-second countdown, the ball moves along the arrow.
        Assert.True(moved.magnitude > 0.1f);
        Assert.Equal(arrow.normalized.y, moved.normalized.y, 3);
        // The launch asked for meanwhile waited for the countdown, and starts at its next retry.
        Assert.False(game.okDon);
        Engine.RunSeconds(1);
        Assert.True(game.okDon);
    }

    [Fact]
    public void Job08_SliderVolumeAndHitSounds()
    {
        var game = Play("Easy");
        // The volume starts at 0.75 and the slider is hidden.
        Assert.Equal(0.75f, AudioListener.volume);
        Assert.Null(Find("SoundSlider"));
        game.soundSlider.value = 0.3f;
        Engine.RunFrame();
        // Moving the slider while its panel is closed leaves the volume unchanged.
        Assert.Equal(0.75f, AudioListener.volume);
        Click("Sound");
        Engine.RunFrame();
        // Opening the panel with Sound applies the slider's value of 0.3.
        Assert.Equal(0.3f, AudioListener.volume);
        Click("Sound");
        game.soundSlider.value = 0.9f;
        Engine.RunFrame();
        // Once the panel is closed again, the slider has no effect and is hidden.
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.Null(Find("SoundSlider"));

        var decoy = Object.Instantiate(game.TopYalanci, new Vector2(-2.6f, 0), Quaternion.identity);
        Engine.RunFrame();
        // A decoy placed beside the left paddle makes no racket sound, while a real ball in the
        // same spot does, at the current volume.
        Assert.DoesNotContain("sound racket", output.ToString());
        var ball = Object.Instantiate(game.Top, new Vector2(-2.6f, 0), Quaternion.identity);
        Engine.RunFrame();
        Assert.Contains("sound racket at 0.3", output.ToString());
        Place(ball, 0, -1);
        // Moving the ball to (0, -1) plays topCarpisma at the same volume.
        Assert.Contains("sound topCarpisma at 0.3", output.ToString());
    }

    [Fact]
    public void Job09_MousePicksAPaddleAndEasesItAlongItsAxis()
    {
        Play("Easy");
        var left = Find("RacketSol").transform;
        Input.mousePosition = new Vector3(-2.8f, 0.2f);
        Input.SetMouseButton(true);
        Engine.RunFrame();
        Input.mousePosition = new Vector3(-2.8f, 1);
        Engine.RunFrame();
        // The mouse moves from y 0.2 to y 1, but the paddle reaches only 0.6 in that frame and 1
        // after 0.3 seconds, so it eases toward the target; x stays at -2.6, so it moves only
        // along its own axis.
        Assert.Equal(0.6f, left.position.y, 3);
        Engine.RunSeconds(0.3f);
        Assert.Equal(1, left.position.y, 2);
        Assert.Equal(-2.6f, left.position.x, 3);

        // Toward the corner wall the probe line is blocked, and the paddle stays.
        Input.mousePosition = new Vector3(-2.8f, 4);
        Engine.RunFrame();
        Assert.Equal(1, left.position.y, 2);
        // With the button released, later mouse moves leave the paddle where it is.
        Input.SetMouseButton(false);
        Engine.RunFrame();
        Input.mousePosition = new Vector3(-2.8f, -1);
        Engine.RunFrame();
        Assert.Equal(1, left.position.y, 2);

        Click("Pause");
        var top = Find("RacketUst").transform;
        Input.mousePosition = new Vector3(0, 4.8f);
        Input.SetMouseButton(true);
        Engine.RunFrame();
        Input.mousePosition = new Vector3(-0.1f, 4.8f);
        Engine.RunFrame();
        // While paused, dragging the top paddle leaves its x at 0.
        Assert.Equal(0, top.position.x);
    }

    [Fact]
    public void Job10_EachFingerDragsOnlyThePaddleItGrabbed()
    {
        Play("Easy");
        Transform left = Find("RacketSol").transform, top = Find("RacketUst").transform;
        Input.touches = new[] { Finger(1, TouchPhase.Began, -2.8f, 0), Finger(2, TouchPhase.Began, 0, 4.8f) };
        Engine.RunFrame();
        Input.touches = new[] { Finger(1, TouchPhase.Moved, -2.8f, 0.5f), Finger(2, TouchPhase.Moved, -0.1f, 4.8f) };
        Engine.RunFrame();
        // Two fingers that begin in the same frame each move only the paddle they touched.
        Assert.Equal(0.5f, left.position.y, 3);
        Assert.Equal(-0.1f, top.position.x, 3);

        // When the first finger lifts, the second moves down an index and keeps its paddle.
        Input.touches = new[] { Finger(1, TouchPhase.Ended, -2.8f, 0.5f), Finger(2, TouchPhase.Moved, 0, 4.8f) };
        Engine.RunFrame();
        Input.touches = new[] { Finger(2, TouchPhase.Moved, 0.1f, 4.8f) };
        Engine.RunFrame();
        Assert.Equal(0.1f, top.position.x, 3);

        // A third finger takes the top paddle, and the finger that held it may no longer drag it.
        Input.touches = new[] { Finger(2, TouchPhase.Stationary, 0.1f, 4.8f), Finger(1, TouchPhase.Began, -2.8f, 0.5f), Finger(3, TouchPhase.Began, 0.1f, 4.8f) };
        // Finger 1 begins again on the left paddle and finger 3 on the top paddle, while finger 2
        // stays on it.
        Engine.RunFrame();
        Input.touches = new[] { Finger(3, TouchPhase.Moved, -0.1f, 4.8f), Finger(2, TouchPhase.Moved, 0.2f, 4.8f), Finger(1, TouchPhase.Stationary, -2.8f, 0.5f) };
        Engine.RunFrame();
        // Finger 2 moves toward 0.2, yet the top paddle follows finger 3 to -0.1.
        Assert.Equal(-0.1f, top.position.x, 3);
    }

    [Fact]
    public void Job10_TouchScriptHoldsOnePaddleAtATime()
    {
        Play("Easy");
        Find("TouchController").SetActive(false);
        var touch = new GameObject("TouchScript").AddComponent<TouchScript>();
        Transform left = Find("RacketSol").transform, top = Find("RacketUst").transform;
        (touch.racketSol, touch.racketSag, touch.racketUst, touch.racketAlt) = (left, Find("RacketSag").transform, top, Find("RacketAlt").transform);
        (touch.controller, touch.blockingLayer) = (1 << Scenes.ControllerLayer, 1 << Scenes.BlockingLayer);
        Input.touches = new[] { Finger(1, TouchPhase.Began, -2.8f, 0), Finger(2, TouchPhase.Began, 0, 4.8f) };
        Engine.RunFrame();
        Input.touches = new[] { Finger(1, TouchPhase.Moved, -2.8f, 0.5f), Finger(2, TouchPhase.Moved, -0.1f, 4.8f) };
        Engine.RunFrame();
        // With two fingers down, only the top paddle moves and the left one stays at 0.
        Assert.Equal(0, left.position.y);
        Assert.Equal(-0.1f, top.position.x, 3);
    }

    [Fact]
    public void Job11_LeavingTheMiddleChangesLayerAndLeavingAPaddleResetsSpeed()
    {
        var game = Play("Easy");
        BurnLines(false);
        Engine.RunSeconds(1.5f);
        var ball = game.topDizisi[0];
        Assert.Equal(10, ball.layer);
        // After 1.5 seconds the ball is on layer 10 and its speed differs from 3.43.
        Assert.NotEqual(3.43f, Body(ball).velocity.magnitude, 2);
        Place(ball, 0, -4.6f);
        Body(ball).velocity = new Vector2(0, -5);
        Engine.RunSeconds(0.2f);
        // The ball is set near the bottom moving down at 5, and within 0.2 seconds its speed is
        // back to 3.43.
        Assert.Equal(3.43f, Body(ball).velocity.magnitude, 3);

        var decoy = Object.Instantiate(game.TopYalanci, Vector2.zero, Quaternion.identity);
        Assert.Equal(12, decoy.layer);
        Body(decoy).velocity = new Vector2(5, 0);
        Engine.RunSeconds(0.3f);
        // Once the decoy moves away from the origin, its layer changes from 12 to 11.
        Assert.Equal(11, decoy.layer);
    }

    [Fact]
    public void Job12_BestScoresScreenShowsTheStoredScores()
    {
        // The scores are stored before the screen loads, and the expected strings keep their
        // uneven spacing exactly.
        PlayerPrefs.SetInt("Initialize", 1);
        PlayerPrefs.SetInt("easyHighScore", 3);
        PlayerPrefs.SetInt("mediumHighScore", 5);
        PlayerPrefs.SetInt("hardHighScore", 7);
        SceneManager.LoadScene(2);
        Engine.RunFrame();
        var texts = new[] { "EasyScore", "MediumScore", "HardScore" }.Select(n => Find(n).GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(new[] { "Easy Mode       : 3", "Medium Mode  : 5", "Hard Mode      : 7" }, texts);
        Click("Back");
        Assert.NotNull(Find("SceneManager"));
    }

    [Fact]
    public void Job13_HowToPlayBackLoadsTheMenu()
    {
        // Back from How to play, opened directly, leads to the menu.
        SceneManager.LoadScene(3);
        Engine.RunFrame();
        Click("Back");
        Assert.NotNull(Find("SceneManager"));
    }

    [Fact]
    public void Job14_OneAdsScriptAcrossScenes()
    {
        SceneManager.LoadScene(0);
        Engine.RunFrame();
        var ads = AdsScript.instance;
        // The first menu load prints banner loaded, interstitial loaded and banner shown, in that
        // order and nothing else.
        Assert.Equal("banner loaded\ninterstitial loaded\nbanner shown\n", output.ToString().Replace("\r", ""));
        output.GetStringBuilder().Clear();
        Click("How to play");
        Click("Back");
        Engine.RunSeconds(0.1f);
        Assert.Same(ads, AdsScript.instance);
        Assert.Single(Object.FindObjectsOfType<AdsScript>());
        // After leaving the menu and coming back, the same single AdsScript remains and nothing
        // new is printed.
        Assert.Equal("", output.ToString());
    }

    [Fact]
    public void Job15_MenuBallMovesUpAndRight()
    {
        SceneManager.LoadScene(0);
        var ball = Find("MenuBall");
        Engine.RunFrame();
        // After one frame the menu ball has moved right, and up by more than it moved right.
        Assert.True(ball.transform.position.x > 0);
        Assert.True(ball.transform.position.y > ball.transform.position.x);
    }
}
