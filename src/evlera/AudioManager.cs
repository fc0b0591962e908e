/*
 * Plays sound effects on one AudioSource from name tables. The constructor fills a table per
 * AudioStageEnums value that maps a place index to a clip name. Play(stage, index) picks the
 * table, loads the named clip from Resources under ResourcesConsts.AudioSEPath and starts it.
 * OnInitialize adds the AudioSource that both Play overloads, Stop and Volume fetch with
 * GetComponent, so it must have added the source before any of them run. Because every sound
 * shares that source, starting one replaces the one playing, and Volume applies to all of them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Scripting;

namespace evlera
{
    public class AudioManager : MonoSingleton<AudioManager>
    {
        /// <summary>
        /// Sounds for AudioStageEnums.Common; like every table here, it maps consecutive indices
        /// from 0 to clip names.
        /// </summary>
        private Dictionary<int, string> audioCommonStageDictionary;

        private Dictionary<int, string> audioStartDictionary;

        /// <summary>
        /// From here on, each two-digit field number matches its enum's stage number in Play's
        /// switch, e.g. audioStage05Dictionary serves AudioStageEnums.Stage5.
        /// </summary>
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
        /// Filling the tables in the constructor means they exist before Awake or any other Unity
        /// message reaches this instance. Each value is a clip name relative to
        /// ResourcesConsts.AudioSEPath, joined by plain string concatenation in Play.
        /// </summary>
        public AudioManager()
        {
            // 共通
            audioCommonStageDictionary = new Dictionary<int, string>();
            // Dictionary.Add throws ArgumentException on a repeated key, so a new entry needs an
            // index not yet used in its table.
            audioCommonStageDictionary.Add(0, "button63"); // ボタン1
            audioCommonStageDictionary.Add(1, "button65"); // ボタン2
            audioCommonStageDictionary.Add(2, "button26"); // ボタンキャンセル
            audioCommonStageDictionary.Add(3, string.Empty); // システム表示
            audioCommonStageDictionary.Add(4, string.Empty); // システム非表示
            // One clip name can back several indices, as 5 and 7 do here, so each caller's index
            // can be repointed without affecting the other.
            audioCommonStageDictionary.Add(5, "sei_ge_todana_op01"); // アイテムドア表示
            audioCommonStageDictionary.Add(6, "sei_ge_todana_cl01"); // アイテムドア非表示
            audioCommonStageDictionary.Add(7, "sei_ge_todana_op01"); // スキルドア表示
            audioCommonStageDictionary.Add(8, "sei_ge_todana_cl01"); // スキルドア非表示
            audioCommonStageDictionary.Add(9, "door-cl01"); // リツイートドア表示
            audioCommonStageDictionary.Add(10, "door_gacha"); // ガチャ表示
            // Index 11 is the last common entry; Play(AudioStageEnums.Common, 12) would throw
            // KeyNotFoundException.
            audioCommonStageDictionary.Add(11, "enemy-advent1"); // 出現

            // タイトル
            audioStartDictionary = new Dictionary<int, string>();
            // This table holds only index 0; Play with any other index here throws
            // KeyNotFoundException.
            audioStartDictionary.Add(0, "sei_ge_chaimu08"); // ゲームスタート

            // ホーム
            audioStage01Dictionary = new Dictionary<int, string>();
            audioStage01Dictionary.Add(0, "button10"); // ストーリーを読むボタン

            // ダグの家
            audioStage02Dictionary = new Dictionary<int, string>();
            audioStage02Dictionary.Add(0, "sei_ge_zaku01"); // 本棚アタック時
            audioStage02Dictionary.Add(1, "hyun1"); // 本棚に隠れる

            // 街
            audioStage04Dictionary = new Dictionary<int, string>();
            audioStage04Dictionary.Add(0, "Motion-Eating01-1"); // キャンディー時
            audioStage04Dictionary.Add(1, "sei_ge_otosu_dosa02"); // 物を落とすボタン
            audioStage04Dictionary.Add(2, "button10"); // ゴミカスボタン

            // ダグ研(研究所)
            audioStage05Dictionary = new Dictionary<int, string>();
            audioStage05Dictionary.Add(0, "sei_ge_kurakka01"); // 暗くする
            // Tables may list the same name, as sei_ge_door_rock01 here and in the Stage15, 17, 19
            // and 20 tables; all of them load one asset path.
            audioStage05Dictionary.Add(1, "sei_ge_door_rock01"); // キーカード
            audioStage05Dictionary.Add(2, "sen_mi_b_raifuru"); // ファイア

            // ダグ研(スウォーム)
            audioStage06Dictionary = new Dictionary<int, string>();
            audioStage06Dictionary.Add(0, "magic05"); // キノコ取る
            audioStage06Dictionary.Add(1, "aura"); // 怒り
            audioStage06Dictionary.Add(2, "ta_ta_howan"); // つるはしイベント

            // ダグ研(武器部屋)
            audioStage07Dictionary = new Dictionary<int, string>();
            audioStage07Dictionary.Add(0, "sen_ka_heirappa04"); // 武器クリック

            // ダグ研(勇者部屋)
            audioStage08Dictionary = new Dictionary<int, string>();
            audioStage08Dictionary.Add(0, "ta_ta_byun01"); // 石像
            audioStage08Dictionary.Add(1, "sen_ka_heirappa01"); // 読む

            // ボス(転送装置)
            audioStage11Dictionary = new Dictionary<int, string>();
            // Index 1 reuses door-cl01, the sound at index 9 of the common table, under this
            // stage's own index.
            audioStage11Dictionary.Add(0, "Motion-Pop09-1"); // コンバート表示
            audioStage11Dictionary.Add(1, "door-cl01"); // アイテムドア表示

            // デススウォーム
            audioStage12Dictionary = new Dictionary<int, string>();
            audioStage12Dictionary.Add(0, "crows1"); // スモークキノコ
            audioStage12Dictionary.Add(1, "wrench"); // レンチ
            audioStage12Dictionary.Add(2, "grill_open"); // グリラーの口

            // デススウォーム宇宙
            audioStage13Dictionary = new Dictionary<int, string>();
            // An index means something only within its table: sei_ge_otosu_dosa02 is index 1 for
            // Stage4 but index 2 here.
            audioStage13Dictionary.Add(0, "Motion-Eating01-1"); // キャンディー時
            audioStage13Dictionary.Add(1, "Onmtp-Pop02-1"); // 対戦出現
            audioStage13Dictionary.Add(2, "sei_ge_otosu_dosa02"); // 物を落とすボタン

            // クマの人形
            audioStage14Dictionary = new Dictionary<int, string>();
            audioStage14Dictionary.Add(0, "ta_ge_harp01"); // 調べる
            audioStage14Dictionary.Add(1, "ta_ta_doron01"); // 人形にア・オ・ス・ウタイイン

            // 庭
            audioStage15Dictionary = new Dictionary<int, string>();
            audioStage15Dictionary.Add(0, "sei_ge_door_rock01"); // キーカード
            audioStage15Dictionary.Add(1, "Onmtp-Impact06-1"); // 右のテレビ

            // 戦闘
            audioStage16Dictionary = new Dictionary<int, string>();
            // This table accepts indices 0 to 3 only, so callers using Stage16 must stay in that
            // range.
            audioStage16Dictionary.Add(0, "meka_ge_renji_chin01"); // 巨大スタンプ
            audioStage16Dictionary.Add(1, "burn"); // 炎
            audioStage16Dictionary.Add(2, "wind_blow"); // アテンション
            audioStage16Dictionary.Add(3, "ta_noise"); // ガイド非表示

            // 魔王
            audioStage17Dictionary = new Dictionary<int, string>();
            // Stage17 is the largest stage table, with indices 0 to 5.
            audioStage17Dictionary.Add(0, "sei_ge_door_rock01"); // 消滅
            audioStage17Dictionary.Add(1, "sen_ge_pokapoka02"); // エンブレム
            audioStage17Dictionary.Add(2, "meka_ge_gate02"); // ゲートオープン
            audioStage17Dictionary.Add(3, "swords01"); // ハニースティック
            audioStage17Dictionary.Add(4, "swords02"); // 地獄の炎
            audioStage17Dictionary.Add(5, "swords03"); // 表示制限

            // 第四層
            audioStage18Dictionary = new Dictionary<int, string>();
            // Indices 0 and 2 share magic05, so both play the same clip until one of them is
            // changed.
            audioStage18Dictionary.Add(0, "magic05"); // キノコ取る
            audioStage18Dictionary.Add(1, "cat_threat"); // ネコ
            audioStage18Dictionary.Add(2, "magic05"); // タコ焼き

            // 隠し部屋
            audioStage19Dictionary = new Dictionary<int, string>();
            audioStage19Dictionary.Add(0, "sei_ge_door_rock01"); // 扉が開く
            audioStage19Dictionary.Add(1, "sen_ge_panchi12"); // 開けるボタン

            // チャット
            audioStage20Dictionary = new Dictionary<int, string>();
            audioStage20Dictionary.Add(0, "Knife"); // 包丁
            audioStage20Dictionary.Add(1, "Robot"); // 大砲
            audioStage20Dictionary.Add(2, "sei_ge_door_rock01"); // ブラインド
        }

        /// <summary>
        /// Adds the AudioSource only if none is attached, so a source already set up on the object
        /// keeps its settings.
        /// </summary>
        public override void OnInitialize()
        {
            if (gameObject.GetComponent<AudioSource>() == null)
            {
                gameObject.AddComponent<AudioSource>();
            }
        }

        /// <summary>
        /// Looks up the name in the table chosen by audioStageEnums, then loads and plays it. For
        /// example, Play(AudioStageEnums.Stage2, 1) reads audioStage02Dictionary[1], which is
        /// hyun1, then loads ResourcesConsts.AudioSEPath + hyun1 and plays it.
        /// </summary>
        public void Play(AudioStageEnums audioStageEnums, int placeIndex)
        {
            // Stays null for an enum value without a case below, and that null is still assigned
            // to the source before Play is called.
            AudioClip clip = null;
            var path = string.Empty;

            switch (audioStageEnums)
            {
                case AudioStageEnums.Common:
                    // The indexer throws KeyNotFoundException for an index the table lacks, which
                    // leaves the source's clip and playback unchanged.
                    path = audioCommonStageDictionary[placeIndex];
                    // Resources.Load returns null when no AudioClip exists at that path, and the
                    // null clip then reaches the source just the same.
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                case AudioStageEnums.Start:
                    path = audioStartDictionary[placeIndex];
                    clip = Resources.Load<AudioClip>(ResourcesConsts.AudioSEPath + path);
                    break;
                // The Stage cases repeat the same two steps with another table; a new stage needs
                // a field, a filled table and a case here.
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
            // Assigning a new clip to the shared source and calling Play stops whatever it was
            // playing, so only one sound is heard at a time.
            gameObject.GetComponent<AudioSource>().clip = clip;
            gameObject.GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Replays the clip left on the source by the last Play(stage, index) call.
        /// </summary>
        public void Play()
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Stop keeps the clip assigned, so the no-argument Play can start it again from the
        /// beginning.
        /// </summary>
        public void Stop()
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }

        /// <summary>
        /// Unity keeps AudioSource.volume between 0 and 1, and the level stays in force for every
        /// later sound because they all share this source.
        /// </summary>
        public void Volume(float volume)
        {
            gameObject.GetComponent<AudioSource>().volume = volume;
        }
    }
}
