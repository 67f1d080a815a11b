/*
 * Starts the intro from the start screen. Awake caches the Button and Start registers
 * buttonFunction as its click listener. A click swaps the background music for the click sound,
 * plays the shared VideoPlayer and hands frame display to PlayVideo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class ButtonPlay : MonoBehaviour,IGetCom,IButton
{
    private Button m_Button;

    private PlayVideo playVideo;
    private VideoPlayer videoPlayer;
    
    public GameObject tiaoGuo;
    
    private void Awake() 
    {
        getCom();
    }
    private void Start() 
    {
        getButtonFunction();
    }

    public void getCom()
    {
        m_Button=gameObject.GetComponent<Button>();//获取组件
    }

    public void getButtonFunction()
    {
        m_Button.onClick.AddListener(buttonFunction);//添加点击监听函数
    }

    public void buttonFunction()
    {
        //执行函数
        tiaoGuo.SetActive(true);
        //停止播放原来的背景音乐
        GetComAndObj_Start.Instance.BGM.Stop();
        //播放点击按钮声音
        GetComAndObj_Start.Instance.buttonMusic.Play();
        GetComAndObj_Start.Instance.videoPlayer.Play();
        // Without this flag PlayVideo neither copies frames nor loads the next scene.
        GetComAndObj_Start.Instance.playVideo.isPlay=true;
        Destroy(GetComAndObj_Start.Instance.startUI);//摧毁该对象
    }
}
