/*
 * Hides the panel assigned to ret when this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class returnCancel : MonoBehaviour,IPointerClickHandler
{
    public GameObject ret;
    public void OnPointerClick(PointerEventData eventData)
    {
        ret.SetActive(false);//设置对象未活动
    }
}
