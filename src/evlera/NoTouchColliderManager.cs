/*
 * Singleton whose Show switches the Image component on its own GameObject, looking it up on every
 * call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace evlera
{
    public class NoTouchColliderManager : MonoSingleton<NoTouchColliderManager>
    {
        //透明なimageを単にOn、Offするだけ
        public void Show(bool isActive)
        {
            gameObject.GetComponent<Image>().enabled = isActive;
        }
    }
}
