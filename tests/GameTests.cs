/*
 * Plays each feature of the game through the host's own entry points. load registers the layouts,
 * loads a scene and runs one frame so every script has had Awake and Start. press, Engine.Frame
 * and until then drive the scene, and the asserts read its objects. All tests share Engine's
 * static scene, so each begins with load and relies on xUnit running one class's methods one at a
 * time.
 */
using System;
using System.Linq;
using Cinemachine;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>
/// Each job played as a player plays it, on the example's scene layouts: pointer events on the
/// named objects, frames run, the result read off the scene's objects.
/// </summary>
public class GameTests
{
    private static GetComAndObj_Game1 game=>GetComAndObj_Game1.Instance;

    private static void load(string scene)
    {
        Layouts.Register();
        Engine.Load(scene);
        Engine.Frame();
    }

    /// <summary>
    /// Throws on a name with no active object, since Find returns null for it.
    /// </summary>
    private static T get<T>(string name)=>GameObject.Find(name).GetComponent<T>();

    /// <summary>A pointer event and the frame that follows it.</summary>
    private static void press(string kind,string name)
    {
        Assert.True(Engine.Pointer(kind,name));
        Engine.Frame();
    }

    /// <summary>
    /// Checks before each frame, so a condition that is already true runs none; more than 1000
    /// frames fails the test.
    /// </summary>
    private static void until(Func<bool> done)
    {
        for(int i=0;!done();i++)
        {
            Assert.True(i<1000,"never happened");
            Engine.Frame();
        }
    }

    [Fact]
    public void playStartsTheIntroVideoAndLoadsTheLevelTwoFramesBeforeItsEnd()
    {
        load("Start");
        VideoPlayer video=get<VideoPlayer>("Video");
        RawImage image=get<RawImage>("VideoImage");
        // Called without a frame, so the asserts below see the click's effects before any Update.
        Engine.Pointer("click","Play");
        Assert.False(get<AudioSource>("BGM").isPlaying);
        Assert.True(get<AudioSource>("ButtonMusic").isPlaying);
        Assert.NotNull(GameObject.Find("Skip"));
        Assert.Null(GameObject.Find("StartUI"));
        // 298 frames after the click take the video from -1 to 297, one per frame. The next frame
        // shows 298 and ends with Game_1 loaded, before the video reaches its last frame 299.
        Engine.Frame(298);
        Assert.Equal(297,video.frame);
        Assert.Same(video.texture,image.texture);
        Assert.Equal("Start",Engine.Scene);
        Engine.Frame();
        Assert.Equal("Game_1",Engine.Scene);
    }

    [Fact]
    public void skipLoadsTheLevel()
    {
        load("Start");
        press("click","Play");
        press("click","Skip");
        Assert.Equal("Game_1",Engine.Scene);
    }

    [Fact]
    public void quitDialogBlocksPlayUntilCancelledAndConfirmQuits()
    {
        load("Start");
        AudioSource bgm=get<AudioSource>("BGM");
        press("click","Quit");
        Assert.NotNull(GameObject.Find("ExitPanel"));
        press("click","Play");
        Assert.True(bgm.isPlaying);
        press("click","Cancel");
        Assert.Null(GameObject.Find("ExitPanel"));
        press("click","Play");
        Assert.False(bgm.isPlaying);

        load("Start");
        press("click","Quit");
        Assert.False(Engine.Quit);
        press("click","Confirm");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void holdingRightOrLeftWalksThatWayWhileTheWalkAnimationPlays()
    {
        load("Game_1");
        Transform x=GameObject.Find("X").transform;
        press("down","Right");
        Engine.Frame(9);
        // Ten frames (press plus nine) move X from x 0 to 0.7, which is 0.07 per frame. After
        // release x stays put, and five frames to the left take it back 0.35.
        Assert.Equal(0.7f,x.position.x,3);
        Assert.True(get<Animator>("X").GetBool("isWalk")&&get<Animator>("D").GetBool("isWalk"));
        press("up","Right");
        Engine.Frame(5);
        Assert.Equal(0.7f,x.position.x,3);
        Assert.False(get<Animator>("X").GetBool("isWalk")||get<Animator>("D").GetBool("isWalk"));
        press("down","Left");
        Engine.Frame(4);
        Assert.Equal(0.35f,x.position.x,3);
    }

    [Fact]
    public void jumpWorksOnlyOnTheGroundAndEndsWithTheLandingAnimation()
    {
        load("Game_1");
        Rigidbody2D body=get<Rigidbody2D>("X");
        Animator animator=get<Animator>("X");
        press("click","Jump");
        Assert.Equal(9.5f,body.velocity.y);
        Assert.True(animator.GetBool("isJump"));
        // 32 frames after the click (about 0.53 s) the jump flag has given way to the landing one,
        // and 30 frames later that one has cleared too.
        Engine.Frame(31);
        Assert.False(animator.GetBool("isJump"));
        Assert.True(animator.GetBool("isEndJump"));
        Engine.Frame(30);
        Assert.False(animator.GetBool("isEndJump"));

        body.velocity=new Vector2(0,0);
        // X's box now spans y 4.5 to 5.5, 4.5 above the ground's top, so the jump is expected to
        // be refused: velocity stays 0 and isJump stays off.
        body.transform.position=new Vector3(0,5,0);
        press("click","Jump");
        Assert.Equal(0f,body.velocity.y);
        Assert.False(animator.GetBool("isJump"));
    }

    [Fact]
    public void changeSwapsTheFormsAndBack()
    {
        load("Game_1");
        GameObject x=GameObject.Find("X");
        GameObject d=GameObject.Find("D");
        Vector3 stood=x.transform.position;
        Vector3 parked=GameObject.Find("OutPos").transform.position;
        AudioSource xBGM=get<AudioSource>("XBGM");
        AudioSource dBGM=get<AudioSource>("DBGM");
        Assert.True(xBGM.isPlaying);

        press("click","Change");
        Assert.Equal(2,game.playerID.playerForm);
        Assert.Equal("切换小孩",get<Image>("Change").sprite.name);
        Assert.Same(d.GetComponent<PlayerController>(),game.playerController);
        Assert.Same(d.transform,get<CinemachineVirtualCamera>("Camera").Follow);
        // D, 2 high, stands half a unit higher than X, 1 high, so both forms rest their bottom on
        // y=0.
        Assert.Equal(stood+new Vector3(0,0.5f,0),d.transform.position);
        Assert.Equal(parked,x.transform.position);
        Assert.True(dBGM.isPlaying&&!xBGM.isPlaying);
        Assert.True(GameObject.Find("DFlower")!=null&&GameObject.Find("XFlower")==null);

        press("click","Change");
        Assert.Equal(1,game.playerID.playerForm);
        Assert.Equal("切换大人",get<Image>("Change").sprite.name);
        Assert.Same(x.GetComponent<PlayerController>(),game.playerController);
        Assert.Same(x.transform,get<CinemachineVirtualCamera>("Camera").Follow);
        Assert.Equal(stood,x.transform.position);
        Assert.Equal(parked,d.transform.position);
        Assert.True(xBGM.isPlaying&&!dBGM.isPlaying);
        Assert.True(GameObject.Find("XFlower")!=null&&GameObject.Find("DFlower")==null);
    }

    [Fact]
    public void xFlowerLiftsXWhileXIsInIt()
    {
        load("Game_1");
        Animator animator=get<Animator>("X");
        press("down","Right");
        // Walking at 0.07 per frame from x 0, X's box meets the flower's (x 2.5 to 3.5) once x
        // reaches 2, after about 30 frames.
        until(()=>animator.GetBool("isUp"));
        Assert.Equal(10f,get<Rigidbody2D>("X").velocity.y);
        until(()=>!animator.GetBool("isUp"));
        Assert.True(get<Transform>("X").position.x>3.5f);
    }

    [Fact]
    public void dFlowerCostsDTwentyHealthOnEntry()
    {
        load("Game_1");
        press("click","Change");
        press("down","Right");
        until(()=>game.playerState.blood<100);
        Assert.Equal(80,game.playerState.blood);
        // Past x 4, D's centre is more than the 1 their half widths allow from the flower's, so
        // blood still at 80 shows the loss comes only on entry.
        until(()=>get<Transform>("D").position.x>4);
        Assert.Equal(80,game.playerState.blood);
    }

    [Fact]
    public void dPushesTheTrashBinWhileADirectionIsHeld()
    {
        load("Game_1");
        press("click","Change");
        GameObject trashBin=GameObject.Find("Trash");
        Animator animator=get<Animator>("D");
        press("down","Right");
        until(()=>trashBin.GetComponent<Rigidbody2D>()!=null);
        Assert.Equal(5f,trashBin.GetComponent<Rigidbody2D>().mass);
        Assert.True(trashBin.GetComponent<Rigidbody2D>().freezeRotation);
        Assert.True(animator.GetBool("isPush"));
        press("up","Right");
        Assert.False(animator.GetBool("isPush"));
        press("down","Right");
        until(()=>trashBin.GetComponent<Rigidbody2D>()==null);
        Assert.True(get<Transform>("D").position.x>7.5f);
    }

    [Fact]
    public void movingPlatformTurnsAtItsMarkersAndHurtsEveryFrameOfContact()
    {
        load("Game_1");
        Transform platform=GameObject.Find("Platform").transform;
        // 300 frames are sampled one by one: the platform is expected to head left first and to
        // turn no more than 0.1 beyond marker 15 or 19.
        float[] xs=Enumerable.Range(0,300).Select(_=>
        {
            Engine.Frame();
            return platform.position.x;
        }).ToArray();
        Assert.True(xs[1]<xs[0]);
        Assert.InRange(xs.Min(),14.9f,15f);
        Assert.InRange(xs.Max(),19f,19.1f);

        press("down","Right");
        until(()=>game.playerState.blood<100);
        // 10 lost on the first frame of contact and 10 more on the next show damage on every frame
        // of contact, not only on entry.
        Assert.Equal(90,game.playerState.blood);
        Engine.Frame();
        Assert.Equal(80,game.playerState.blood);
    }

    [Fact]
    public void healthShowsBloodAndAtZeroReturnsToStart()
    {
        load("Game_1");
        Assert.Equal("生命值:100",get<Text>("Health").text);
        // blood is set directly. The next frame is expected to rewrite the text, and blood 0 to
        // queue Start, which Engine loads at that frame's end.
        game.playerState.blood=1;
        Engine.Frame();
        Assert.Equal("生命值:1",get<Text>("Health").text);
        Assert.Equal("Game_1",Engine.Scene);
        game.playerState.blood=0;
        Engine.Frame();
        Assert.Equal("Start",Engine.Scene);
    }

    [Fact]
    public void mirrorWorksOnlyWhileAPlayerIsAtTheWindow()
    {
        load("Game_1");
        Button mirror=get<Button>("Mirror");
        AudioSource sound=get<AudioSource>("Mirror");
        SpriteRenderer window=get<SpriteRenderer>("Window");
        press("down","Right");
        // The window's box spans x 10.5 to 11.5, so a 1-wide form is at it for centres from 10 to
        // 12. The button is expected to be on in that span only, and off once X has walked on.
        until(()=>mirror.interactable);
        Assert.Equal("镜子有人",window.sprite.name);
        until(()=>!mirror.interactable);
        Assert.Equal("镜子无人",window.sprite.name);
        press("up","Right");
        // The Button stub ignores a click while not interactable, so nothing plays and the scene
        // stays.
        press("click","Mirror");
        Assert.False(sound.isPlaying);
        Assert.Equal("Game_1",Engine.Scene);

        press("down","Left");
        until(()=>mirror.interactable);
        // No frame yet, so the sound is seen before the queued load of end replaces the scene on
        // the next frame.
        Engine.Pointer("click","Mirror");
        Assert.True(sound.isPlaying);
        Engine.Frame();
        Assert.Equal("end",Engine.Scene);
    }

    [Fact]
    public void returnDialogCancelsOrGoesBackToStart()
    {
        load("Game_1");
        Assert.Null(GameObject.Find("ReturnPanel"));
        press("click","Return");
        Assert.NotNull(GameObject.Find("ReturnPanel"));
        press("click","Cancel");
        Assert.Null(GameObject.Find("ReturnPanel"));
        press("click","Return");
        press("click","Confirm");
        Assert.Equal("Start",Engine.Scene);
    }

    [Fact]
    public void endVideoGivesWayToTheStillThenStartFiveSecondsLater()
    {
        load("end");
        VideoPlayer video=get<VideoPlayer>("Video");
        RawImage image=get<RawImage>("RawImage");
        // The load frame and these 299 take the video from -1 to 298. The next frame shows 299,
        // its last, after which the image is expected to hold the still named a.
        Engine.Frame(299);
        Assert.Equal(298,video.frame);
        Assert.Same(video.texture,image.texture);
        Engine.Frame();
        Assert.Equal("a",image.texture.name);
        Engine.Frame(299);
        Assert.Equal("a",image.texture.name);
        Assert.Equal("end",Engine.Scene);
        // 299 frames and this one make 300 frames of 1/60 s after the still appeared, the five
        // seconds before Start loads.
        Engine.Frame();
        Assert.Equal("Start",Engine.Scene);
    }
}
