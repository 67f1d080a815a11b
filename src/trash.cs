/*
 * Lets the object named D push this object. On contact it gains a Rigidbody2D with mass 5 and
 * frozen rotation, and when D leaves, the body is removed so the object stays put. The push
 * animation starts on contact only while a move flag is set, and stops every frame in which
 * neither flag is set.
 */
using UnityEngine;

public class trash : MonoBehaviour
{
    //设置只能添加一次组件
    private bool isAdd=true;
    public LayerMask groundMask;
    private void Update() 
    {
        stopPush();
    }
    //没有按键方向则停止动画
    private void stopPush()
    {
        if(GetComAndObj_Game1.Instance.playerController.isLeft==false && GetComAndObj_Game1.Instance.playerController.isRight==false)
        {
            GetComAndObj_Game1.Instance.playerAnimation.pushStop();
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(isAdd==true&&collision.gameObject.name=="D")
        {
            isAdd=false;
            //一开始是悬浮状态
            Rigidbody2D m_Rigidbody2D=gameObject.AddComponent<Rigidbody2D>();
            m_Rigidbody2D.freezeRotation=true;
            m_Rigidbody2D.mass=5;
            //添加启动动画条件
            if(GetComAndObj_Game1.Instance.playerController.isLeft==true||GetComAndObj_Game1.Instance.playerController.isRight==true)
            {
                // The push animation starts only if no groundMask collider lies within 0.5 units
                // above this object's top edge.
                if(!Physics2D.Raycast(gameObject.GetComponent<BoxCollider2D>().bounds.center,Vector2.up,gameObject.GetComponent<BoxCollider2D>().bounds.extents.y+0.5f,groundMask))
                {
                    GetComAndObj_Game1.Instance.playerAnimation.animationPlayPush();
                }
            }
            
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if(isAdd==false&&collision.gameObject.name=="D")
        {
            isAdd=true;
            Destroy(gameObject.GetComponent<Rigidbody2D>());
        } 
    }
}
