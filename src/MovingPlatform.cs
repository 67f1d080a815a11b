/*
 * Shuttles this platform between the x positions of the left and right markers, which are read
 * once in Start. It drains blood from the object named D or X on contact.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour
{
    public Transform left;
    public Transform right;

    private bool isRight;
    private float Lx;
    private float Rx;

    private Transform m_Transform;
    private void Awake() 
    {
        getCom();    
    }
    private void Start() 
    {
        iniPos();
    }
    // Update is called once per frame
    private void Update()
    {
        moveR();
    }

    private void getCom()
    {
        m_Transform=gameObject.GetComponent<Transform>();
    }

    private void iniPos()
    {
        Lx=left.position.x;
        Rx=right.position.x;
    }

    //移动行为
    private void moveR()
    {
        // Direction changes only at or past a bound, so an overshooting step still turns back;
        // isRight starts false, so the first move is to the left.
        if(m_Transform.position.x>=Rx)
        {
            isRight=false;
        }else if(m_Transform.position.x<=Lx)
        {
            isRight=true;
        }

        if(isRight==false)
        {
            m_Transform.Translate(Vector2.left*0.06f);
        }else if(isRight==true)
        {
            m_Transform.Translate(Vector2.right*0.06f);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.name=="D"||collision.gameObject.name=="X")
        {
            GetComAndObj_Game1.Instance.playerState.blood-=10;
        }
    }
    /// <summary>
    /// Runs repeatedly while contact lasts, taking 10 blood each call on top of the 10 taken on
    /// entry.
    /// </summary>
    private void OnCollisionStay2D(Collision2D collision)
    {
        if(collision.gameObject.name=="D"||collision.gameObject.name=="X")
        {
            GetComAndObj_Game1.Instance.playerState.blood-=10;
        }
    }
}
