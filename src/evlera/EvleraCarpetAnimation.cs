/*
 * Sets the linked Stage09PrefabController's IsSuccessFlg to true whenever StageClear is invoked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace evlera
{
    public class EvleraCarpetAnimation : MonoBehaviour
    {
        [SerializeField] private Stage09PrefabController stage09PrefabController;

        public void StageClear()
        {
            stage09PrefabController.IsSuccessFlg = true;
        }
    }
}
