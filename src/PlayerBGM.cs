/*
 * Plays XBGM at start and swaps between XBGM and DBGM for form 1 or form 2.
 */
using UnityEngine;

public class PlayerBGM : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        GetComAndObj_Game1.Instance.XBGM.Play();
    }

    /// <summary>
    /// Reached through SendMessageUpwards from playerChange, so it must sit on that object or one
    /// of its ancestors.
    /// </summary>
    public void BGM(int playerForm)
    {
        if(playerForm==1)
        {
            GetComAndObj_Game1.Instance.DBGM.Stop();
            GetComAndObj_Game1.Instance.XBGM.Play();
        }
        else if(playerForm==2)
        {
            GetComAndObj_Game1.Instance.XBGM.Stop();
            GetComAndObj_Game1.Instance.DBGM.Play();
        }
    }
}
