/*
 * Plays the ending video on this object and copies each frame into the RawImage found by name.
 * Once the last frame is reached, it shows a still texture for five seconds and then returns to
 * the Start scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndVideoPlayer : MonoBehaviour,IGetCom
{
    private RawImage rawImag;
    private VideoPlayer m_VideoPlayer;//视频组件

    private bool isEnd;

    private void Awake() 
    {
        getCom();
        isEnd=false;
    }
    private void Start() 
    {
        m_VideoPlayer.Play();//播放
    }
    private void Update() 
    {
        playVideo();
    }
    public void getCom()
    {
        m_VideoPlayer=gameObject.GetComponent<VideoPlayer>();//获取视频组件
        rawImag=GameObject.Find("RawImage").GetComponent<RawImage>();
    }

    private void playVideo()
    {
        if(m_VideoPlayer.texture!=null && !isEnd)//转换为图片再赋予RawImage（实际图片）
        {
            rawImag.texture=m_VideoPlayer.texture;
        }

        // Treats frame + 1 equal to frameCount as the last frame; isEnd stops both the frame copy
        // and a second start of the coroutine.
        if(m_VideoPlayer.frame+1==(long)m_VideoPlayer.frameCount && !isEnd)
        {
            isEnd=true;
            StartCoroutine("endGame");
        }
    }

    private IEnumerator endGame()
    {
        rawImag.texture=Resources.Load<Texture>("a");
        yield return new WaitForSeconds(5);
        SceneManager.LoadScene("Start");
    }
}
