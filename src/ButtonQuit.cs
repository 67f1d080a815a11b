/*
 * Awake caches the Button, and Start registers buttonFunction and hides exitPanle so the panel
 * begins closed. A click reopens it and locks play until ButtonCancel restores both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 这是退出游戏按钮函数
/// about:将面板设为可显示
/// play按钮变为不可交互
/// </summary>
public class ButtonQuit : MonoBehaviour,IGetCom,IButton//按钮继承两个接口
{
    private Button m_Button;
    public GameObject exitPanle;
    public Button play;

    private void Awake() 
    {
        getCom();
    }
    private void Start() 
    {
        getButtonFunction();
        exitPanle.SetActive(false);//将面板设置为不显示状态
    }

    public void getCom()
    {
        m_Button=gameObject.GetComponent<Button>();
    }

    public void getButtonFunction()
    {
        // Registered in Start, after Awake has already cached m_Button.
        m_Button.onClick.AddListener(buttonFunction);//将许可的函数放入
    }

    public void buttonFunction()
    {
        exitPanle.SetActive(true);//将面板设置为显示状态
        play.interactable=false;//按钮设置为不可交互
    }
}
