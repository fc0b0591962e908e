// Replacement for iTween (a store script that can't be had here): a component on the target that,
// after its delay, moves or turns the target over its time to x/y/z, eased, then sends oncomplete.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeOutExpo,
        easeInOutQuart
    }

    private Dictionary<string, object> args;
    private bool rotate;
    private bool isLocal;
    private float delay;
    private float time;
    private EaseType ease;
    private float elapsed;
    private bool running;
    private Vector3 from;
    private Vector3 to;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, args, true);
    }

    private static void Launch(GameObject target, Hashtable args, bool rotate)
    {
        var tween = target.AddComponent<iTween>();
        tween.rotate = rotate;
        tween.args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (DictionaryEntry entry in args) tween.args[(string)entry.Key] = entry.Value;
        tween.isLocal = tween.args.TryGetValue("islocal", out var local) && (bool)local;
        tween.delay = tween.Number("delay", 0f);
        tween.time = tween.Number("time", 1f);
        tween.ease = tween.args.TryGetValue("easetype", out var ease) ? (EaseType)ease : EaseType.easeOutExpo;
    }

    private float Number(string key, float fallback)
    {
        return args.TryGetValue(key, out var value) ? Convert.ToSingle(value) : fallback;
    }

    private Vector3 Current
    {
        get
        {
            if (rotate) return isLocal ? transform.localEulerAngles : transform.eulerAngles;
            return isLocal ? transform.localPosition : transform.position;
        }
        set
        {
            if (rotate && isLocal) transform.localEulerAngles = value;
            else if (rotate) transform.eulerAngles = value;
            else if (isLocal) transform.localPosition = value;
            else transform.position = value;
        }
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!running)
        {
            running = true;
            from = Current;
            to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
        }
        float t = time > 0f ? Math.Min((elapsed - delay) / time, 1f) : 1f;
        Current = from + (to - from) * Ease(t);
        if (t < 1f) return;
        Current = to;
        Destroy(this);
        if (args.TryGetValue("oncomplete", out var method))
        {
            var receiver = args.TryGetValue("oncompletetarget", out var target) ? (GameObject)target : gameObject;
            receiver.SendMessage((string)method);
        }
    }

    private float Ease(float t)
    {
        if (ease == EaseType.easeInOutQuart)
            return t < 0.5f ? 8f * t * t * t * t : 1f - (float)Math.Pow(-2f * t + 2f, 4) / 2f;
        return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10f * t);
    }
}
