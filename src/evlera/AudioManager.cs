using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Scripting;

namespace evlera
{
    /// <summary>
    /// Maps a stage value and a slot index to a sound-effect name under
    /// ResourcesConsts.AudioSEPath, and plays it on the one AudioSource attached to this object.
    /// </summary>
    public class AudioManager : MonoSingleton<AudioManager>
    {
        private Dictionary<int, string> audioCommomStageDictionary;

        private Dictionary<int, string> audioStartDictionary;

        private Dictionary<int, string> audioStage01Dictionary;

        private Dictionary<int, string> audioStage02Dictionary;

        private Dictionary<int, string> audioStage04Dictionary;

        private Dictionary<int, string> audioStage05Dictionary;

        private Dictionary<int, string> audioStage06Dictionary;

        private Dictionary<int, string> audioStage07Dictionary;

        private Dictionary<int, string> audioStage08Dictionary;

        private Dictionary<int, string> audioStage11Dictionary;

        private Dictionary<int, string> audioStage12Dictionary;

        private Dictionary<int, string> audioStage13Dictionary;

        private Dictionary<int, string> audioStage14Dictionary;

        private Dictionary<int, string> audioStage15Dictionary;

        private Dictionary<int, string> audioStage16Dictionary;

        private Dictionary<int, string> audioStage17Dictionary;

        private Dictionary<int, string> audioStage18Dictionary;

        private Dictionary<int, string> audioStage19Dictionary;

        private Dictionary<int, string> audioStage20Dictionary;

        /// <summary>
        /// The tables are filled once, when the object is constructed. Keys are slot indices within
        /// a stage, and the same clip name may sit in several slots, e.g. common slots 5 and 7.
        /// There are no tables for stages 3, 9 or 10.
        /// </summary>
        public AudioManager()
        {
            // 共通
            var temp1 = new Dictionary<int, string>();
            temp1.Add(0, "button63"); // ボタン1
            temp1.Add(1, "button65"); // ボタン2
            temp1.Add(2, "button26"); // ボタンキャンセル
            temp1.Add(3, string.Empty); // システム表示
            temp1.Add(4, string.Empty); // システム非表示
            temp1.Add(5, "sei_ge_todana_op01"); // アイテムドア表示
            temp1.Add(6, "sei_ge_todana_cl01"); // アイテムドア非表示
            temp1.Add(7, "sei_ge_todana_op01"); // スキルドア表示
            temp1.Add(8, "sei_ge_todana_cl01"); // スキルドア非表示
            temp1.Add(9, "door-cl01"); // リツイートドア表示
            temp1.Add(10, "door_gacha"); // ガチャ表示
            temp1.Add(11, "enemy-advent1"); // 出現
            audioCommomStageDictionary = temp1;

            // タイトル
            var temp2 = new Dictionary<int, string>();
            temp2.Add(0, "sei_ge_chaimu08"); // ゲームスタート
            audioStartDictionary = temp2;

            // ホーム
            var temp3 = new Dictionary<int, string>();
            temp3.Add(0, "button10"); // ストーリーを読むボタン
            audioStage01Dictionary = temp3;

            // ダグの家
            var temp4 = new Dictionary<int, string>();
            temp4.Add(0, "sei_ge_zaku01"); // 本棚アタック時
            temp4.Add(1, "hyun1"); // 本棚に隠れる
            audioStage02Dictionary = temp4;

            // 街
            var temp5 = new Dictionary<int, string>();
            temp5.Add(0, "Motion-Eating01-1"); // キャンディー時
            temp5.Add(1, "sei_ge_otosu_dosa02"); // 物を落とすボタン
            temp5.Add(2, "button10"); // ゴミカスボタン
            audioStage04Dictionary = temp5;

            // ダグ研(研究所)
            var temp6 = new Dictionary<int, string>();
            temp6.Add(0, "sei_ge_kurakka01"); // 暗くする
            temp6.Add(1, "sei_ge_door_rock01"); // キーカード
            temp6.Add(2, "sen_mi_b_raifuru"); // ファイア
            audioStage05Dictionary = temp6;

            // ダグ研(スウォーム)
            var temp7 = new Dictionary<int, string>();
            temp7.Add(0, "magic05"); // キノコ取る
            temp7.Add(1, "aura"); // 怒り
            temp7.Add(2, "ta_ta_howan"); // つるはしイベント
            audioStage06Dictionary = temp7;

            // ダグ研(武器部屋)
            var temp8 = new Dictionary<int, string>();
            temp8.Add(0, "sen_ka_heirappa04"); // 武器クリック
            audioStage07Dictionary = temp8;

            // ダグ研(勇者部屋)
            var temp9 = new Dictionary<int, string>();
            temp9.Add(0, "ta_ta_byun01"); // 石像
            temp9.Add(1, "sen_ka_heirappa01"); // 読む
            audioStage08Dictionary = temp9;

            // ボス(転送装置)
            var temp10 = new Dictionary<int, string>();
            temp10.Add(0, "Motion-Pop09-1"); // コンバート表示
            temp10.Add(1, "door-cl01"); // アイテムドア表示
            audioStage11Dictionary = temp10;

            // デススウォーム
            var temp11 = new Dictionary<int, string>();
            temp11.Add(0, "crows1"); // スモークキノコ
            temp11.Add(1, "wrench"); // レンチ
            temp11.Add(2, "grill_open"); // グリラーの口
            audioStage12Dictionary = temp11;

            // デススウォーム宇宙
            var temp12 = new Dictionary<int, string>();
            temp12.Add(0, "Motion-Eating01-1"); // キャンディー時
            temp12.Add(1, "Onmtp-Pop02-1"); // 対戦出現
            temp12.Add(2, "sei_ge_otosu_dosa02"); // 物を落とすボタン
            audioStage13Dictionary = temp12;

            // クマの人形
            var temp13 = new Dictionary<int, string>();
            temp13.Add(0, "ta_ge_harp01"); // 調べる
            temp13.Add(1, "ta_ta_doron01"); // 人形にア・オ・ス・ウタイイン
            audioStage14Dictionary = temp13;

            // 庭
            var temp14 = new Dictionary<int, string>();
            temp14.Add(0, "sei_ge_door_rock01"); // キーカード
            temp14.Add(1, "Onmtp-Impact06-1"); // 右のテレビ
            audioStage15Dictionary = temp14;

            // 戦闘
            var temp15 = new Dictionary<int, string>();
            temp15.Add(0, "meka_ge_renji_chin01"); // 巨大スタンプ
            temp15.Add(1, "burn"); // 炎
            temp15.Add(2, "wind_blow"); // アテンション
            temp15.Add(3, "ta_noise"); // ガイド非表示
            audioStage16Dictionary = temp15;

            // 魔王
            var temp16 = new Dictionary<int, string>();
            temp16.Add(0, "sei_ge_door_rock01"); // 消滅
            temp16.Add(1, "sen_ge_pokapoka02"); // エンブレム
            temp16.Add(2, "meka_ge_gate02"); // ゲートオープン
            temp16.Add(3, "swords01"); // ハニースティック
            temp16.Add(4, "swords02"); // 地獄の炎
            temp16.Add(5, "swords03"); // 表示制限
            audioStage17Dictionary = temp16;

            // 第四層
            var temp17 = new Dictionary<int, string>();
            temp17.Add(0, "magic05"); // キノコ取る
            temp17.Add(1, "cat_threat"); // ネコ
            temp17.Add(2, "magic05"); // タコ焼き
            audioStage18Dictionary = temp17;

            // 隠し部屋
            var temp18 = new Dictionary<int, string>();
            temp18.Add(0, "sei_ge_door_rock01"); // 扉が開く
            temp18.Add(1, "sen_ge_panchi12"); // 開けるボタン
            audioStage19Dictionary = temp18;

            // チャット
            var temp19 = new Dictionary<int, string>();
            temp19.Add(0, "Knife"); // 包丁
            temp19.Add(1, "Robot"); // 大砲
            temp19.Add(2, "sei_ge_door_rock01"); // ブラインド
            audioStage20Dictionary = temp19;
        }

        /// <summary>
        /// Every Play, Stop and Volume call fetches the AudioSource without a null check, so one
        /// must exist before any of them runs.
        /// </summary>
        public override void OnInitialize()
        {
            if (gameObject.GetComponent<AudioSource>() == null)
            {
                gameObject.AddComponent<AudioSource>();
            }
        }

        /// <summary>
        /// placeIndex must be a key in that stage's table, or the dictionary indexer throws
        /// KeyNotFoundException. A stage value with no case leaves clip null, and the source is
        /// still told to play.
        /// </summary>
        public void Play(AudioStageEnums audioStageEnums, int placeIndex)
        {
            AudioClip clip = null;
            var path = string.Empty;

            switch (audioStageEnums)
            {
                case AudioStageEnums.Common:
                    // For example, Play(Stage17, 4) loads AudioSEPath + "swords02".
                    path = audioCommomStageDictionary[placeIndex];
                    // Resources.Load returns null when no asset exists at the path, and that null
                    // clip is still assigned below.
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Start:
                    path = audioStartDictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage1:
                    path = audioStage01Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage2:
                    path = audioStage02Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage4:
                    path = audioStage04Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage5:
                    path = audioStage05Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage6:
                    path = audioStage06Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage7:
                    path = audioStage07Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage8:
                    path = audioStage08Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage11:
                    path = audioStage11Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage12:
                    path = audioStage12Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage13:
                    path = audioStage13Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage14:
                    path = audioStage14Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage15:
                    path = audioStage15Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage16:
                    path = audioStage16Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage17:
                    path = audioStage17Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage18:
                    path = audioStage18Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage19:
                    path = audioStage19Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Stage20:
                    path = audioStage20Dictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
            }
            // All effects share one source, so a new effect replaces the clip of one still playing
            // and restarts playback.
            gameObject.GetComponent<AudioSource>().clip = clip;
            gameObject.GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Replays whichever clip was assigned last.
        /// </summary>
        public void Play()
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

        public void Stop()
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }

        /// <summary>
        /// AudioSource volume runs from 0 to 1.
        /// </summary>
        public void Volume(float volume)
        {
            gameObject.GetComponent<AudioSource>().volume = volume;
        }
    }
}
