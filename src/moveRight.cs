/*
 * Holds the right move while pressed: pointer down starts walking and sets isRight, and pointer up
 * clears it and stops the walk animation for both characters.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class moveRight : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        GetComAndObj_Game1.Instance.playerAnimation.animationPlayWalk();
        GetComAndObj_Game1.Instance.playerController.isRight=true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        GetComAndObj_Game1.Instance.playerController.isRight=false;
        GetComAndObj_Game1.Instance.playerAnimation.walkStop();
    }
}
