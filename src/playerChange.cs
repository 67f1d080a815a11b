/*
 * Toggles playerForm between 1 and 2 on click and swaps the button sprite, then updates everything
 * that depends on the form.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class playerChange : MonoBehaviour,IPointerClickHandler
{
    public int playerForm = 1;
    public void OnPointerClick(PointerEventData eventData)
    {
        GetComAndObj_Game1.Instance.buttonMusic.Play();
        if(playerForm==1)
        {
            playerForm=2;
            gameObject.GetComponent<Image>().sprite=Resources.Load<Sprite>("切换小孩");
        }else if(playerForm==2)
        {
            playerForm=1;
            gameObject.GetComponent<Image>().sprite=Resources.Load<Sprite>("切换大人");
        }

        // These calls must come after the toggle, because the controller, camera, positions, music
        // and flowers all read the new playerForm.
        GetComAndObj_Game1.Instance.getPlayerController();
        GetComAndObj_Game1.Instance.playerPos.getPos();
        SendMessageUpwards("BGM",playerForm);
        GetComAndObj_Game1.Instance.changeFlo.changeFlower();
    }
}
