/*
 * Drives Animator bool parameters for two characters. Walking and jumping are set on both
 * Animators together, the raise animation only on XAnimator and the push animation only on
 * DAnimator. Callers set each flag with an animationPlay method and clear it with the matching
 * stop method.
 */
using System.Collections;
using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
    //走路
    public Animator DAnimator;
    public Animator XAnimator;
    public void animationPlayWalk()
    {
        XAnimator.SetBool("isWalk",true);
        DAnimator.SetBool("isWalk",true);
    }
    //停止走路
    public void walkStop()
    {
        XAnimator.SetBool("isWalk",false);
        DAnimator.SetBool("isWalk",false);
    }

    //跳跃
    public void animationPlayJump()
    {
        XAnimator.SetBool("isJump",true);
        DAnimator.SetBool("isJump",true);
    }
    //停止跳跃
    public void jumpStop()
    {
        XAnimator.SetBool("isJump",false);
        DAnimator.SetBool("isJump",false);

        XAnimator.SetBool("isEndJump",true);
        DAnimator.SetBool("isEndJump",true);
        // isEndJump stays true for 0.5 seconds before endStopJump clears it on both Animators;
        // starting a coroutine by string needs this exact method name.
        StartCoroutine("endStopJump");
    }

    private IEnumerator endStopJump()
    {
        yield return new WaitForSeconds(0.5f);
        XAnimator.SetBool("isEndJump",false);
        DAnimator.SetBool("isEndJump",false);
    }

    //举花动画
    public void animationPlayUp()
    {
        XAnimator.SetBool("isUp",true);
    }

    public void upStop()
    {
        XAnimator.SetBool("isUp",false);
    }
    //垃圾推动
    public void animationPlayPush()
    {
        DAnimator.SetBool("isPush",true);
    }

    public void pushStop()
    {
        DAnimator.SetBool("isPush",false);
    }

    
}
