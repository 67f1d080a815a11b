/*
 * Shows the ret panel when its button is clicked. Awake caches the Button, and Start registers the
 * listener and hides the panel so it begins closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class returnPanle : MonoBehaviour,IGetCom,IButton
{
    public GameObject ret;//指定面板
    private Button m_Button;

    private void Awake() 
    {
        getCom();
    }
    private void Start() 
    {
        getButtonFunction();
        ret.SetActive(false);//返回面板设置为非显示状态
    }

    public void getCom()
    {
        m_Button=gameObject.GetComponent<Button>();
    }

    public void getButtonFunction()
    {
        m_Button.onClick.AddListener(buttonFunction);
    }

    public void buttonFunction()
    {
        ret.SetActive(true);//将选中的面板设置为显示
    }
}
