/*
 * Activates the serialized next-stage button from EndAnimation; nothing here hides it again.
 */
using UnityEngine;
using DG.Tweening;

namespace evlera
{
    public class StageClearBarController : MonoBehaviour
    {
        [SerializeField] GameObject nextStageButton;

        //アニメーション終了合わせて呼ばれるメソッド
        public void EndAnimation()
        {
            nextStageButton.SetActive(true);
        }
    }
}
