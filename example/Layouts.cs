/*
 * Builds the game's three scenes, Start, Game_1 and end, as one builder per name in Engine.Scenes.
 * Each builder creates its objects through make, adds colliders through box, adds components, then
 * fills the scripts' public fields with what it just made. Engine.Load runs a builder with its
 * building flag set, so no Awake runs until the whole layout stands, and every field assigned
 * after an AddComponent is already set when the scripts wake. Register must run before the first
 * Engine.Load of these names.
 */
using Cinemachine;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// The host's part: the layouts of the scenes the scripts load by name, built as Unity would load
/// them, with each object's components and the public fields the inspector would link.
/// </summary>
public static class Layouts
{
    /// <summary>
    /// The ground's layer index. 1&lt;&lt;GroundLayer is the mask 256 given to
    /// PlayerController.platform and trash.groundMask, and Physics2D.Raycast counts only a box
    /// whose layer bit is in the mask, so the layer and both masks must change together.
    /// </summary>
    private const int GroundLayer=8;

    public static void Register()
    {
        Engine.Scenes["Start"]=start;
        Engine.Scenes["Game_1"]=game1;
        Engine.Scenes["end"]=end;
    }

    /// <summary>
    /// Positions are world positions with z 0. A parent ties the child's activeInHierarchy and
    /// Destroy to it, so hiding ExitPanel or ReturnPanel also hides their Cancel and Confirm, and
    /// GameObject.Find then skips them.
    /// </summary>
    private static GameObject make(string name,float x=0,float y=0,GameObject parent=null)
    {
        GameObject o=new GameObject(name);
        o.transform.position=new Vector3(x,y,0);
        o.transform.parent=parent?.transform;
        return o;
    }

    /// <summary>
    /// width and height are the full size, so the box reaches half of each to either side of the
    /// position. A trigger on either side of a contact makes Engine send OnTrigger messages instead
    /// of OnCollision ones.
    /// </summary>
    private static void box(GameObject o,float width,float height,bool isTrigger=false)
    {
        BoxCollider2D collider=o.AddComponent<BoxCollider2D>();
        collider.size=new Vector2(width,height);
        collider.isTrigger=isTrigger;
    }

    private static void start()
    {
        GameObject startUI=make("StartUI");
        GameObject play=make("Play",0,0,startUI);
        Button playButton=play.AddComponent<Button>();
        GameObject quit=make("Quit",0,0,startUI);
        quit.AddComponent<Button>();
        GameObject exitPanel=make("ExitPanel");
        GameObject cancel=make("Cancel",0,0,exitPanel);
        cancel.AddComponent<Button>();
        GameObject confirm=make("Confirm",0,0,exitPanel);
        confirm.AddComponent<Button>();
        confirm.AddComponent<ButtonConfirm>();
        GameObject skip=make("Skip");
        skip.AddComponent<SkipToGameButton>();
        // Skip starts inactive, so Find and the host's click cannot reach it until something
        // activates it; the tests expect it to be found after Play.
        skip.SetActive(false);
        GameObject video=make("Video");
        VideoPlayer videoPlayer=video.AddComponent<VideoPlayer>();
        // 300 frames, numbered 0 to 299; the stub player moves on one per engine frame while
        // playing and stops on 299.
        videoPlayer.frameCount=300;
        PlayVideo playVideo=video.AddComponent<PlayVideo>();
        RawImage videoImage=make("VideoImage").AddComponent<RawImage>();
        AudioSource buttonMusic=make("ButtonMusic").AddComponent<AudioSource>();
        AudioSource bgm=make("BGM").AddComponent<AudioSource>();
        bgm.Play();

        play.AddComponent<ButtonPlay>().tiaoGuo=skip;
        ButtonQuit buttonQuit=quit.AddComponent<ButtonQuit>();
        buttonQuit.exitPanle=exitPanel;
        buttonQuit.play=playButton;
        ButtonCancel buttonCancel=cancel.AddComponent<ButtonCancel>();
        buttonCancel.exitPanle=exitPanel;
        buttonCancel.play=playButton;

        GetComAndObj_Start links=make("Manager").AddComponent<GetComAndObj_Start>();
        links.startUI=startUI;
        links.videoRawImage=videoImage;
        links.playVideo=playVideo;
        links.videoPlayer=videoPlayer;
        links.buttonMusic=buttonMusic;
        links.BGM=bgm;
    }

    /// <summary>
    /// Engine counts a contact only where one side has a Rigidbody2D, so each form needs one to
    /// meet the ground, flowers, bin or window.
    /// </summary>
    private static GameObject player(string name,Transform marker,float height)
    {
        GameObject o=make(name,marker.position.x,marker.position.y);
        box(o,1,height);
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<PlayerController>().platform=1<<GroundLayer;
        o.AddComponent<Animator>();
        return o;
    }

    /// <summary>
    /// The ground's top is y=0. X (1 high) stands at the start marker; D (2 high) waits at the out
    /// marker, half a unit higher, so that a switch stands D on the ground where X stood. To the
    /// right: flowers at 3, the trash bin at 7, the mirror at 11, the platform between 15 and 19.
    /// </summary>
    private static void game1()
    {
        // Centre (20,-0.5), 60 by 1: the box spans x -10 to 50 and y -1 to 0, so its top is y=0.
        GameObject ground=make("Ground",20,-0.5f);
        ground.layer=GroundLayer;
        box(ground,60,1);
        Transform startPos=make("StartPos",0,0.5f).transform;
        // At x -100, D's box is 120 from the ground's centre, far beyond the 30.5 their half
        // widths allow, so the parked form touches nothing.
        Transform outPos=make("OutPos",-100,1).transform;
        GameObject x=player("X",startPos,1);
        GameObject d=player("D",outPos,2);

        // XFlower and DFlower share one place, x 2.5 to 3.5. DFlower starts inactive, and the
        // tests expect only the current form's flower to be active.
        GameObject xFlower=make("XFlower",3,0.5f);
        box(xFlower,1,1,true);
        xFlower.AddComponent<X_flower>();
        GameObject dFlower=make("DFlower",3,0.5f);
        box(dFlower,1,1,true);
        dFlower.AddComponent<D_flower>();
        dFlower.SetActive(false);
        // A solid box with no Rigidbody2D, so touching the ground counts as no contact. The tests
        // expect a body of mass 5 to appear while D pushes it and to go again later.
        GameObject trashBin=make("Trash",7,0.5f);
        box(trashBin,1,1);
        trashBin.AddComponent<trash>().groundMask=1<<GroundLayer;
        GameObject mirror=make("Window",11,1);
        box(mirror,1,2,true);
        mirror.AddComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("镜子无人");
        mirror.AddComponent<window>();
        // At 0.5 high and y 0.5, the platform spans y 0.25 to 0.75. That keeps it clear of the
        // ground's top but inside the span 0 to 1 of a 1-high form walking past.
        GameObject platform=make("Platform",17,0.5f);
        box(platform,1,0.5f);
        MovingPlatform moving=platform.AddComponent<MovingPlatform>();
        moving.left=make("PlatformLeft",15,0.5f).transform;
        moving.right=make("PlatformRight",19,0.5f).transform;

        make("Left").AddComponent<moveLeft>();
        make("Right").AddComponent<moveRight>();
        make("Jump").AddComponent<moveJump>();
        GameObject change=make("Change");
        change.AddComponent<Image>().sprite=Resources.Load<Sprite>("切换大人");
        playerChange playerID=change.AddComponent<playerChange>();
        change.AddComponent<PlayerBGM>();
        GameObject mirrorButton=make("Mirror");
        Button interaction=mirrorButton.AddComponent<Button>();
        // The mirror button starts off. The Button stub ignores clicks until interactable, which
        // the tests expect only while a player stands at the window.
        interaction.interactable=false;
        mirrorButton.AddComponent<AudioSource>();
        mirrorButton.AddComponent<interaction>();
        GameObject returnButton=make("Return");
        returnButton.AddComponent<Button>();
        GameObject returnPanel=make("ReturnPanel");
        returnButton.AddComponent<returnPanle>().ret=returnPanel;
        make("Cancel",0,0,returnPanel).AddComponent<returnCancel>().ret=returnPanel;
        make("Confirm",0,0,returnPanel).AddComponent<returnConfirm>();
        GameObject health=make("Health");
        health.AddComponent<Text>();
        PlayerState playerState=health.AddComponent<PlayerState>();

        CinemachineVirtualCamera camera=make("Camera").AddComponent<CinemachineVirtualCamera>();
        camera.Follow=x.transform;
        AudioSource buttonMusic=make("ButtonMusic").AddComponent<AudioSource>();
        AudioSource dBGM=make("DBGM").AddComponent<AudioSource>();
        AudioSource xBGM=make("XBGM").AddComponent<AudioSource>();

        GameObject manager=make("Manager");
        PlayerAnimation playerAnimation=manager.AddComponent<PlayerAnimation>();
        playerAnimation.XAnimator=x.GetComponent<Animator>();
        playerAnimation.DAnimator=d.GetComponent<Animator>();
        flower changeFlo=manager.AddComponent<flower>();
        changeFlo.X_flower=xFlower;
        changeFlo.D_flower=dFlower;
        PlayerPos playerPos=manager.AddComponent<PlayerPos>();
        playerPos.startPosAndX_y=startPos;
        playerPos.outPosAndD_y=outPos;
        GetComAndObj_Game1 links=manager.AddComponent<GetComAndObj_Game1>();
        links.playerX=x;
        links.playerD=d;
        links.camera=camera;
        links.interaction=interaction;
        links.playerAnimation=playerAnimation;
        links.changeFlo=changeFlo;
        links.playerID=playerID;
        links.playerController=x.GetComponent<PlayerController>();
        links.playerPos=playerPos;
        links.playerState=playerState;
        links.buttonMusic=buttonMusic;
        links.DBGM=dBGM;
        links.XBGM=xBGM;
    }

    private static void end()
    {
        GameObject video=make("Video");
        video.AddComponent<VideoPlayer>().frameCount=300;
        video.AddComponent<EndVideoPlayer>();
        make("RawImage").AddComponent<RawImage>();
    }
}
