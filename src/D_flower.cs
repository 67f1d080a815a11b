/*
 * Subtracts 20 blood when an object named D enters this trigger.
 */
using UnityEngine;

public class D_flower : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    { 
        if(collision.name=="D")
        {
            GetComAndObj_Game1.Instance.playerState.blood-=20;
        }
    }
}
