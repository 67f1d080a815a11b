/*
 * Shares the start scene's menu, video and audio references through the static Instance assigned
 * in Awake, read by ButtonPlay and PlayVideo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class GetComAndObj_Start : MonoBehaviour
{
    //开始页面
    public GameObject startUI;
    //视频
    public RawImage videoRawImage;
    public PlayVideo playVideo;
    public VideoPlayer videoPlayer;
    public AudioSource buttonMusic;
    public AudioSource BGM;

    public static GetComAndObj_Start Instance;
    private void Awake() 
    {
        Instance=this;
    }
}
