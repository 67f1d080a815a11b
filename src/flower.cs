/*
 * Enables the flower object for the current playerForm, X_flower for 1 and D_flower for 2, and
 * disables the other; any other form changes nothing.
 */
using UnityEngine;

public class flower : MonoBehaviour
{
    public GameObject D_flower;
    public GameObject X_flower;

    public void changeFlower()
    {
        if(GetComAndObj_Game1.Instance.playerID.playerForm==1)//D切换到X
        {
            D_flower.SetActive(false);
            X_flower.SetActive(true);
        }else if(GetComAndObj_Game1.Instance.playerID.playerForm==2)//X切换到D
        {
            D_flower.SetActive(true);
            X_flower.SetActive(false);
        }
    }
}
