/*
 * Holds the left move while pressed: pointer down starts the walk animation and sets isLeft, and
 * pointer up clears it and stops walking.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class moveLeft : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        GetComAndObj_Game1.Instance.playerAnimation.animationPlayWalk();
        GetComAndObj_Game1.Instance.playerController.isLeft=true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        GetComAndObj_Game1.Instance.playerController.isLeft=false;
        GetComAndObj_Game1.Instance.playerAnimation.walkStop();
    }
}
