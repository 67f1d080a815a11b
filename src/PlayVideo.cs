/*
 * Once ButtonPlay sets isPlay, copies each frame of this object's VideoPlayer into the start
 * scene's RawImage every Update and loads Game_1 near the end of the video.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class PlayVideo : MonoBehaviour,IGetCom
{
    private VideoPlayer m_VideoPlayer;

    public bool isPlay;

    private void Awake() 
    {
        getCom();
    }
    private void Update() 
    {
        playMovie();
    }
    public void getCom()
    {
        m_VideoPlayer=gameObject.GetComponent<VideoPlayer>();
    }

    private void playMovie()
    {
        if(isPlay)
        {
            if(m_VideoPlayer.texture!=null)
            {
                GetComAndObj_Start.Instance.videoRawImage.texture=m_VideoPlayer.texture;
            }

            // Loads Game_1 when frame equals frameCount minus 2; for a 100-frame clip that is
            // frame 98.
            if(m_VideoPlayer.frame+2==(long)m_VideoPlayer.frameCount)
            {
                SceneManager.LoadScene("Game_1");
            }
        }

    }
}
