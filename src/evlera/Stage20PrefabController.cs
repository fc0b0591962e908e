/*
 * Drives stage 20's key puzzle and its endings by swapping paired open and closed GameObjects,
 * playing sounds and animations, and starting timed coroutines. GetKey records a key number in
 * openKeyCount, and OpenKey checks a requested lock against it before opening the kitchen, fridge,
 * chest, robot, window or safe. Timed sequences show the NoTouchColliderManager first and hide it
 * after their waits. OnDropKeyHeart leads to the Ending scene, while BadEnd plays a catch on a
 * fresh evlera copy and ends in the game-over dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace evlera
{
    public class Stage20PrefabController : StagePrefabController
    {
        [SerializeField] private GameObject evleraWrapGameObject; // たなかラップ

        [SerializeField] private GameObject onionGameObject; // 玉ねぎ（切る前）
        [SerializeField] private GameObject onionCutGameObject; // 玉ねぎ（切った後）
        [SerializeField] private GameObject onionKey; // 玉ねぎ銀色の鍵
        [SerializeField] private GameObject windowRightOpenImage; //右の壁に大きな窓の横に小窓ができる
        [SerializeField] private GameObject windowRightOpenImage2; // 小窓横に小さなねこ用の窓

        [SerializeField] private GameObject catKeyImage; // ドロップされたねこ銅色の鍵
        [SerializeField] private GameObject catImage; // ドロップされたねこキー
        [SerializeField] private GameObject safeboxClose; // 金庫
        [SerializeField] private GameObject safeboxOpen; // 金庫ドロップして開いた
        [SerializeField] private GameObject robot; // ロボット
        [SerializeField] private GameObject robotOpen; // ロボットが動いた後

        [SerializeField] private GameObject kitchenCloseImage; // キッチンのキーを獲得するドア
        [SerializeField] private GameObject kitchenOpenImage; // キッチンのドアが開いた

        [SerializeField] private GameObject refrigeratorCloseImage; // 冷蔵庫のドア
        [SerializeField] private GameObject refrigeratorOpenImage; // 冷蔵庫のドアが開いた

        [SerializeField] private GameObject chestTopDoorOpen; // タンスの上
        [SerializeField] private GameObject chestTopDoorClose; // タンスの上

        /// <summary>
        /// Key number last passed to GetKey; 0 until any key is got.
        /// </summary>
        private int openKeyCount = 0;

        public void GetKey(int keyNum)
        {
            // Stores the number as given; for example, GetKey(3) sets the count to 3.
            openKeyCount = keyNum;
            // Item ids are offset by 79, so key 1 maps to item 80 and key 3 to 82.
            OnClickItem(79 + keyNum);
        }

        public IEnumerator OpenKey(int keyNum)
        {
            // A lock opens once the key numbered one below it has been got; for example, keyNum 4
            // needs openKeyCount of at least 3, or the key-lock message shows. Numbers that pass
            // but fall outside 2 to 7 match no case and do nothing.
            if (openKeyCount >= keyNum - 1)
            {
                switch (keyNum)
                {
                    case 2:  // キッチンの扉
                        MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Common, 5);
                        kitchenCloseImage.SetActive(false);
                        kitchenOpenImage.SetActive(true);
                        break;
                    case 3: // 冷蔵庫
                        MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Common, 5);
                        refrigeratorCloseImage.SetActive(false);
                        refrigeratorOpenImage.SetActive(true);
                        break;
                    case 4: // タンスの上
                        MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Common, 5);
                        chestTopDoorClose.SetActive(false);
                        chestTopDoorOpen.SetActive(true);
                        break;
                    case 5: // ロボット
                        StartCoroutine(moveRobot());
                        break;
                    case 6: // 窓
                        MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Common, 8);
                        StartCoroutine(OnDropKey6());
                        break;
                    case 7: // 金庫
                        MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Common, 5);
                        StartCoroutine(OnDropKey7());
                        break;
                }
            }
            else
            {
                ShowKeyLock();
            }
            // Everything above runs immediately; the started sequences keep running on this
            // component.
            yield break;
        }

        public IEnumerator OnDropKey6()
        {
            // Stays shown from before the window script until the cat key's one-second wait ends.
            MonoSingleton<NoTouchColliderManager>.Instance.Show(true);

            // 窓のスクリプトを実行して、
            windowRightOpenImage2.GetComponent<WindowController>().OnClickWindow();


            // 0.5秒後に猫のドアが開く
            yield return new WaitForSeconds(0.5f);
            // Swaps to the image with the cat-sized window before the cat key plays Move.
            windowRightOpenImage.SetActive(false);
            windowRightOpenImage2.SetActive(true);
            catKeyImage.GetComponent<Animator>().Play("Move");
            yield return new WaitForSeconds(1f);
            MonoSingleton<NoTouchColliderManager>.Instance.Show(false);
        }

        public IEnumerator OnDropKey7()
        {
            safeboxOpen.SetActive(true);
            safeboxClose.SetActive(false);
            yield break;
        }

        // 心
        public IEnumerator OnDropKeyHeart()
        {
            MonoSingleton<NoTouchColliderManager>.Instance.Show(true);
            MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Common, 9);

            // Only the closed door's Image is disabled, so its GameObject stays active while the
            // open door appears.
            doorCloseGameObject.GetComponent<Image>().enabled = false;
            doorOpenGameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            
            // After the half-second wait, Ending is loaded before the stage scene is unloaded.
            LoadSceneHelper.Load(SceneConsts.Ending);
            LoadSceneHelper.UnLoad(SceneConsts.Stage);
        }

        public void OnClickRobot()
        {
            // With four or more items held, the robot stays put and the full dialog shows; three
            // items lets it move.
            if (this.stageSceneController.ItemList.transform.childCount >= 4) {
                this.stageSceneController.ShowItemFullDialog();
                return;
            }
            StartCoroutine(moveRobot());
        }

        public void OnClickDoor()
        {
            this.stageSceneController.ShowKeyLock();
        }

        protected IEnumerator BadEnd()
        {
            GameObject evlera = Instantiate(this.evleraGameObject);
            // Passing false keeps the copy's local layout relative to the wrapper.
            evlera.transform.SetParent(evleraWrapGameObject.transform, false);
            var evleraPrefabController = evlera.GetComponent<EvleraPrefabController>();
            yield return new WaitForSeconds(1);

            yield return StartCoroutine(evleraPrefabController.PlayCatch());

            // Cleanup happens only after PlayCatch has finished; the touch blocker is hidden last.
            Destroy(this.badBokuAndEvleraGameObject);
            Destroy(evlera);
            this.stageSceneController.ShowGameOverDialog();
            MonoSingleton<NoTouchColliderManager>.Instance.Show(false);
        }

        // ロボットを動かす
        IEnumerator moveRobot()
        {
            MonoSingleton<NoTouchColliderManager>.Instance.Show(true);
            robot.GetComponent<Animator>().Play("Move");
            // The 1.2-second wait lets Move play before the moved robot image replaces it.
            yield return new WaitForSeconds(1.2f);
            robotOpen.SetActive(true);
            robot.SetActive(false);
            MonoSingleton<NoTouchColliderManager>.Instance.Show(false);
        }

        public void ShowOnion()
        {
            // Plays the cut sound, then swaps the whole onion for the cut one.
            MonoSingleton<AudioManager>.Instance.Play(AudioStageEnums.Stage20, 0);
            onionGameObject.SetActive(false);
            onionCutGameObject.SetActive(true);
        }

        public void ShowKeyLock()
        {
            stageSceneController.ShowKeyLock();
        }
    }
}
