/*
 * Requests one jump on click by setting isJump, which PlayerController consumes on its next
 * Update.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class moveJump : MonoBehaviour,IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        GetComAndObj_Game1.Instance.playerController.isJump=true;
    }
}
