/*
 * Shows blood in this object's Text each frame and loads the Start scene once blood reaches 0 or
 * below.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerState : MonoBehaviour
{
    //血条
    public int blood = 100;
    private void Update() 
    {
        dead();
    }

    private void dead()
    {
        gameObject.GetComponent<Text>().text="生命值:"+blood;
        if(blood<=0)
        {
            SceneManager.LoadScene("Start");
        }
    }
}
