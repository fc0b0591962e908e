/*
 * Builds iTween argument tables for move and rotate animations on a GameObject, so callers pass
 * plain parameters instead of key names.
 */
using UnityEngine;
using System.Collections;

public class TweenHelper {

    // 移動アニメーションを設定
    public static void MoveTo(GameObject target, Vector3 to, float time, string onComplete = null, GameObject onCompleteTarget = null, bool isLocal = true, float delay = 0f)
    {
        Hashtable ht = new Hashtable();
        ht.Add("time", time);
        ht.Add("x", to.x);
        ht.Add("y", to.y);
        ht.Add("z", to.z);
        ht.Add("isLocal", isLocal);
        ht.Add("delay", delay);

        // Callback keys are added only when given, so a null leaves that key out of the table
        // entirely.
        if (onComplete != null) ht.Add("oncomplete", onComplete);

        if (onCompleteTarget != null) ht.Add("oncompletetarget", onCompleteTarget);

        iTween.MoveTo(target, ht);
    }

    // 回転アニメーションを設定
    public static void RotateTo(GameObject target, Vector3 to, float time, bool isLocal = true, iTween.EaseType easeType = iTween.EaseType.easeInOutQuart , float delay = 0f)
    {
        // Unlike MoveTo this passes an ease type, defaulting to easeInOutQuart, and takes no
        // completion callback.
        iTween.RotateTo (target, iTween.Hash (
            "time", time,
            "easeType", easeType,
            "x", to.x,
            "y", to.y,
            "z", to.z,
            "isLocal", isLocal,
            "delay", delay));
        
    }
}
