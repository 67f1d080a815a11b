/*
 * Handles a pointer click on this object by hiding the exit panel and making the play button
 * clickable again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonCancel : MonoBehaviour,IPointerClickHandler //IPointerClickHandler 鼠标物体点击接口
{
    private Button m_Button;
    public GameObject exitPanle;
    public Button play;

    private void Awake() 
    {
        getCom();
    }
    public void getCom()
    {
        m_Button=gameObject.GetComponent<Button>();
    }

    public void OnPointerClick(PointerEventData eventData) //当点击时接受消息
    {
        exitPanle.SetActive(false);
        // Undoes ButtonQuit, which disables play while the panel is open.
        play.interactable=true;
    }
}
