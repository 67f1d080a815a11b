/*
 * Moves the player from flags set by the on-screen buttons and runs the jump cycle. A pending
 * isJump is consumed each frame; if a short downward ray finds the platform layer, vertical
 * velocity becomes 9.5 and the jump animation starts. Half a second later isStopJump is armed, so
 * the landing check in stopJump cannot fire at takeoff while the ray still touches ground.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour,IGetCom
{
    //游戏对象
    private Transform m_Transform;
    private Rigidbody2D m_Rigidbody2D;
    private BoxCollider2D m_BoxCollider2D;

    //模拟射线层
    public LayerMask platform;

    //移动数据
    public bool isLeft;
    public bool isRight;
    public bool isJump;
    private bool isStopJump;
    

    private void Awake() 
    {
        getCom();
    }
    private void Update() 
    {
        playerMove();
        stopJump();
    }

    public void getCom()
    {
        m_Transform=gameObject.GetComponent<Transform>();
        m_Rigidbody2D=gameObject.GetComponent<Rigidbody2D>();
        m_BoxCollider2D=gameObject.GetComponent<BoxCollider2D>();
    }

    private void playerMove()
    {
        if(isLeft)
        {
            // A 180 degree rotation on y flips the facing, so the left move uses Space.World; in
            // self space it would push the flipped body to the right.
            m_Transform.localRotation=Quaternion.Euler(0,180,0);
            m_Transform.Translate(Vector2.left*0.07f,Space.World);
        }
        if(isRight)
        {
            m_Transform.localRotation=Quaternion.Euler(0,0,0);
            m_Transform.Translate(Vector2.right*0.07f);
        }
        if(isJump)
        {
            isJump=false;
            // The ray starts at the collider center and runs extents.y + 0.02, reaching just past
            // the bottom edge.
            if(Physics2D.Raycast(m_BoxCollider2D.bounds.center,Vector2.down,m_BoxCollider2D.bounds.extents.y+0.02f,platform))
            {
                m_Rigidbody2D.velocity=new Vector2(m_Rigidbody2D.velocity.x,9.5f);

                //播放动画
                GetComAndObj_Game1.Instance.playerAnimation.animationPlayJump();
                StartCoroutine("startStopJump");
            }
        }
    }

    private IEnumerator startStopJump()
    {
        yield return new WaitForSeconds(0.5f);
        isStopJump=true;
    }

    private void stopJump()
    {
        if(isStopJump==true)
        {
            if(Physics2D.Raycast(m_BoxCollider2D.bounds.center,Vector2.down,m_BoxCollider2D.bounds.extents.y+0.02f,platform))
            {
                GetComAndObj_Game1.Instance.playerAnimation.jumpStop();
                isStopJump=false;
            }
        }
    }
}
