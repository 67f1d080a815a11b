/*
 * Quits the application when this object receives a pointer click, confirming the exit panel's
 * choice.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonConfirm : MonoBehaviour,IPointerClickHandler
{
    private Button m_Button;

    private void Awake() 
    {
        getCom();
    }
    public void getCom()
    {
        m_Button=gameObject.GetComponent<Button>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }
}
