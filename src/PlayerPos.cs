/*
 * Places the two player bodies when the form switches. The newly active body takes the other's
 * place, shifted on y by posOffset, and the inactive one is parked at outPosAndD_y. posOffset is
 * read in Awake, and X is placed at the start marker in Start.
 */
using UnityEngine;

public class PlayerPos : MonoBehaviour
{
    public Transform startPosAndX_y;//初始位置X/2D最终位置Y
    public Transform outPosAndD_y;//2D初始位置,D最终位置

    private float posOffset;//位置偏移

    private void Awake() 
    {
        getDatas();
    }
    private void Start() 
    {
        iniPos();    
    }

    private void getDatas()
    {
        // For example, a park marker at y 5 and a start marker at y 2 give an offset of 3, so X
        // standing at y 1 puts D at y 4.
        posOffset=outPosAndD_y.position.y-startPosAndX_y.position.y;
    }

    private void iniPos()
    {
        GetComAndObj_Game1.Instance.playerX.GetComponent<Transform>().position=startPosAndX_y.position;
    }

    public void getPos()
    {
        if(GetComAndObj_Game1.Instance.playerID.playerForm==1)//D切换到X
        {
            GetComAndObj_Game1.Instance.playerX.GetComponent<Transform>().position=GetComAndObj_Game1.Instance.playerD.GetComponent<Transform>().position-new Vector3(0,posOffset,0);
            GetComAndObj_Game1.Instance.playerD.GetComponent<Transform>().position=outPosAndD_y.position;
        }else if(GetComAndObj_Game1.Instance.playerID.playerForm==2)//X切换到D
        {
            GetComAndObj_Game1.Instance.playerD.GetComponent<Transform>().position=GetComAndObj_Game1.Instance.playerX.GetComponent<Transform>().position+new Vector3(0,posOffset,0);
            GetComAndObj_Game1.Instance.playerX.GetComponent<Transform>().position=outPosAndD_y.position;
        }
    }
}
