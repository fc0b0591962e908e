/*
 * Grants items through the scene's StageSceneController, which Init finds by object name and
 * caches. Items can be granted when this object is enabled or disabled, or from click handlers. A
 * click can grant at once, grant only if a required item is held, or grant only below a four-item
 * limit. A missing required item or OnClickGameOver leads to the game-over dialog, after an
 * optional failure animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace evlera
{
    public class ItemGetController : BaseMonoBehaviour
    {
        [SerializeField] Animator badAnimator;
        /// <summary>
        /// Zero means no requirement, so OnClickGetConditionally grants the clicked item at once.
        /// </summary>
        [SerializeField] int conditionalItemId; //条件付きアイテム入手の場合に
        /// <summary>
        /// For this field and the next, zero means no automatic grant.
        /// </summary>
        [SerializeField] int activeGetItemId;   //OnEnableと同時に行うアイテム入手
        [SerializeField] int disableGetItemId;  //OnDisableと同時に行うアイテム入手
        [SerializeField] StagePrefabController stagePrefabController;

        StageSceneController stageSceneController;

        void OnEnable()
        {
            // An enable that happens before Init has found the controller grants nothing.
            if (stageSceneController == null)
            {
                return;
            }
            if (activeGetItemId != 0)
            {
                stageSceneController.ItemGetDialog(activeGetItemId);
            }
        }

        private void OnDisable()
        {
            if (stageSceneController == null)
            {
                return;
            }
            if (disableGetItemId != 0)
            {
                stageSceneController.ItemGetDialog(disableGetItemId);
            }
        }

        public override void Init()
        {
            //メモ：ステージシーンのコントローラをとってきて取っておく
            if (stageSceneController == null)
            {
                // The lookup is by exact object name; if nothing matches, the field stays null and
                // a later Init call searches again.
                var stageSceneObj = GameObject.Find("StageSceneController");
                if (stageSceneObj != null)
                {
                    stageSceneController = stageSceneObj.GetComponent<StageSceneController>();
                }
            }
        }

        //条件付きアイテム入手
        public void OnClickGetConditionally(int itemId)
        {
            if (conditionalItemId == 0)
            {
                stageSceneController.ItemGetDialog(itemId);
                return;
            }

            var isHavingItem = false;
            // The item is granted only if the player already holds the one with conditionalItemId;
            // the first match is enough.
            foreach (var itemObj in stageSceneController.UserItems)
            {
                var itemPrefabController = itemObj.GetComponent<ItemPrefabController>();
                //アイテムを持っていた場合
                if (itemPrefabController.itemId == conditionalItemId)
                {
                    stageSceneController.ItemGetDialog(itemId);
                    isHavingItem = true;
                    break;
                }
            }

            //必要なアイテムを持っていなかった場合
            if (isHavingItem == false)
            {
                //ゲームオーバー演出
                StartCoroutine(toGameOver());
            }
        }

        public void OnClickGameOver()
        {
            StartCoroutine(toGameOver());
        }
        /// <summary>
        /// Plays the Action state and waits one second so the animation is seen before the dialog;
        /// without an animator, the dialog opens immediately.
        /// </summary>
        IEnumerator toGameOver()
        {
            if (badAnimator != null)
            {
                badAnimator.Play("Action");
                yield return new WaitForSeconds(1f);
            }
            stageSceneController.ShowGameOverDialog();
        }

        //アイテム最大数をチェックしてアイテム入手
        public void OnClickItemGetCheckItemMax(int itemId)
        {
            // Held items are counted as ItemList's children. With 4 or more, only the full dialog
            // appears and this object stays active; with 3, the item is granted and the object is
            // hidden.
            if (stageSceneController.ItemList.transform.childCount >= 4)
            {
                //アイテムが全部いっぱい
                stageSceneController.ShowItemFullDialog();
                return;
            }

            stageSceneController.ItemGetDialog(itemId);
            //自分を消す
            gameObject.SetActive(false);
        }
    }
}
