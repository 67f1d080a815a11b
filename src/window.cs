/*
 * Makes the interaction button interactable and shows one sprite while any collider is inside this
 * trigger, and on exit disables the button and shows another sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class window : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GetComAndObj_Game1.Instance.interaction.interactable=true;
        gameObject.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("镜子有人");
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        GetComAndObj_Game1.Instance.interaction.interactable=false;
        gameObject.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("镜子无人");
    }
}
