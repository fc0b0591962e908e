/*
 * Forwards Unity's enable, disable and destroy messages to optional Action fields, so other code
 * can react to this object's lifecycle by assigning callbacks.
 */
using UnityEngine;
using System;

public class GameObjectHelper : MonoBehaviour {
    public Action ActiveCallback;
    public Action DisableCallback;
    public Action DestroyCallback;

	public void OnEnable() {
        if (ActiveCallback != null) ActiveCallback();

    }

    public void OnDisable() {
        if (DisableCallback != null) DisableCallback();
    }

    public void OnDestroy() {
        if (DestroyCallback != null) DestroyCallback();
    }
}
