/*
 * While X stays in this trigger, plays the raise animation and holds X's vertical velocity at 10
 * each step, which keeps X rising. Leaving the trigger stops the animation.
 */
using UnityEngine;

public class X_flower : MonoBehaviour
{
    private void OnTriggerStay2D(Collider2D collision)
    {
        if(collision.name=="X")
        {
            GetComAndObj_Game1.Instance.playerAnimation.animationPlayUp();
            GetComAndObj_Game1.Instance.playerX.GetComponent<Rigidbody2D>().velocity=new Vector2(GetComAndObj_Game1.Instance.playerX.GetComponent<Rigidbody2D>().velocity.x,10);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.name=="X")
        {
            GetComAndObj_Game1.Instance.playerAnimation.upStop();
        }
    }
    
}
