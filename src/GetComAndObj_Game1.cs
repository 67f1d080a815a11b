/*
 * Holds the game scene's shared references behind the static Instance set in Awake, so it is
 * usable from other scripts' Start onward. getPlayerController repoints playerController and the
 * camera follow target at the object named X for form 1 or D for form 2.
 */
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

public class GetComAndObj_Game1 : MonoBehaviour
{
    public GameObject playerD;
    public GameObject playerX;
    public CinemachineVirtualCamera camera;

    //组件
    public Button interaction;
    public PlayerAnimation playerAnimation;
    public flower changeFlo;
    public playerChange playerID;
    public PlayerController playerController;
    public PlayerPos playerPos;
    public PlayerState playerState;
    

    public AudioSource buttonMusic;
    public AudioSource DBGM;
    public AudioSource XBGM;

    public static GetComAndObj_Game1 Instance;

    private void Awake() 
    {
        Instance=this;
    }

    public void getPlayerController()
    {
        // A playerForm other than 1 or 2 leaves both the controller and the camera target
        // unchanged.
        if(playerID.playerForm==1)
        {
            playerX=GameObject.Find("X");
            playerController=playerX.GetComponent<PlayerController>();
            camera.Follow=playerX.GetComponent<Transform>();
        }else if(playerID.playerForm==2)
        {
            playerD=GameObject.Find("D");
            playerController=playerD.GetComponent<PlayerController>();
            camera.Follow=playerD.GetComponent<Transform>();
        }
    }
}
