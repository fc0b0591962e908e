/*
 * Returns the hint texts for a stage in the player's saved language. Each stage has one static
 * array of one to three hints in Japanese and a matching array in English. On every call,
 * GetStageHint builds a list of all twenty arrays for one language, in stage order, and indexes it
 * with the stage id. The Japanese and English arrays for the same stage hold the same number of
 * hints.
 */
using System.Collections.Generic;
using UnityEngine;

namespace evlera {
    public class HintConsts {

        /// <summary>
        /// stageId is a zero-based index, not a stage number: 0 returns the first stage's hints and
        /// 19 the twentieth. Any value below 0 or above 19 makes the list indexer throw
        /// ArgumentOutOfRangeException. The returned array is the shared static field itself, so a
        /// caller that changes its elements changes the hints for every later call.
        /// </summary>
        public static string[] GetStageHint(int stageId) {
            // The list is rebuilt on each call, so a language change saved between calls shows up
            // on the next call without any cached state.
            var hints = new List<string[]>();
            // GetLanguage reads the saved language each time, and only an exact match with
            // LocalizeTypeConsts.JA ("Japanese") picks this branch. A null, empty or any other
            // saved value falls to the English branch.
            if (MonoSingleton<LocalizeManager>.Instance.GetLanguage() == LocalizeTypeConsts.JA) {
                // The order of these Add calls is the index mapping: stage1 lands at index 0,
                // stage2 at 1, and so on up to stage20 at 19. Skipping or reordering one shifts
                // every later stage's hints.
                hints.Add(stage1);
                hints.Add(stage2);
                hints.Add(stage3);
                hints.Add(stage4);
                hints.Add(stage5);
                hints.Add(stage6);
                hints.Add(stage7);
                hints.Add(stage8);
                hints.Add(stage9);
                hints.Add(stage10);
                hints.Add(stage11);
                hints.Add(stage12);
                hints.Add(stage13);
                hints.Add(stage14);
                hints.Add(stage15);
                hints.Add(stage16);
                hints.Add(stage17);
                hints.Add(stage18);
                hints.Add(stage19);
                hints.Add(stage20);
            } else {
                hints.Add(stage1Eng);
                hints.Add(stage2Eng);
                hints.Add(stage3Eng);
                hints.Add(stage4Eng);
                hints.Add(stage5Eng);
                hints.Add(stage6Eng);
                hints.Add(stage7Eng);
                hints.Add(stage8Eng);
                hints.Add(stage9Eng);
                hints.Add(stage10Eng);
                hints.Add(stage11Eng);
                hints.Add(stage12Eng);
                hints.Add(stage13Eng);
                hints.Add(stage14Eng);
                hints.Add(stage15Eng);
                hints.Add(stage16Eng);
                hints.Add(stage17Eng);
                hints.Add(stage18Eng);
                hints.Add(stage19Eng);
                hints.Add(stage20Eng);  
            }
            // Example: stageId 7 returns stage8 (three hints) in Japanese or stage8Eng (three
            // hints) in English.
            return hints[stageId];
        }

        /// <summary>
        /// Field initializers set these static arrays before the class is first used, so
        /// GetStageHint can use them even though they are declared below it. This is index 0 and
        /// the only stage with a single hint, so callers must handle an array of length one.
        /// </summary>
        private static string[] stage1 = new string[]{
            "アイテムを手に入れたら、スワイプしてドアの前に撒いてみよう",
        };

        private static string[] stage2 = new string[]{
            "台所になさそうなアイテムを手に入れよう",
            "スコップで掘れそうなところがあるよ"
        };

        private static string[] stage3 = new string[]{
            "外にいるかわいそうな子犬を助けよう",
            "田中は子犬が好き",
        };

        private static string[] stage4 = new string[]{
            "弟は、バナナが好物だよ",
            "バナナの皮をドアの前に置いてみよう",
        };

        private static string[] stage5 = new string[]{
            "ガラスケースを外すためのアイテムは引き出しに",
            "手に入れたアイテムを、弟に持ち替えさせよう"
        };

        private static string[] stage6 = new string [] {
            "まずは、魔除けのアイテムを台所で手に入れよう",
            "魔法陣に設置するのは、窓の外にあったアイテム"
        };

        private static string[] stage7 = new string[]{
            "窓の外にいる生き物からアイテムゲット",
            "ちくはは、竹筒の変わりになる！？"
        };

        private static string[] stage8 = new string[]{
            "兵隊が持ってるアイテムを手にいれよう",
            "王子様の想い人にラッパを渡すと…",
            "王子様がいなくなったところに…"
        };

        private static string[] stage9 = new string[]{
            "壁の色と同じ布はどこにあるかな",
            "布を手に入れたら、壁に使ってみよう"
        };

        private static string[] stage10 = new string[]{
            "冷蔵庫の中からアイテムをゲットしよう",
            "足の裏を守るアイテムは、お風呂場にあるよ"
        };

        private static string[] stage11 = new string[]{
            "冷蔵庫のこんにゃくをゲットしよう",
            "猫にエサをあげよう",
            "教室の黒板消しを、いたずらで設置する場所と言えば…"
        };

        /// <summary>
        /// Index 11, one of the three-hint stages; hint arrays vary in length from one to three, so
        /// callers should read Length rather than assume a count.
        /// </summary>
        private static string[] stage12 = new string[]{
            "小さいころから順に並び替えよう",
            "バイオハザー〇のようにレンチを使って脱出経路を確保",
            "ドアではなくて、別の脱出経路から逃げよう"
        };

        private static string[] stage13 = new string[]{
            "吊られているブランコにハサミを使うと…",
            "3つのアイテムを手に入れると合体するよ",
            "合体したアイテムをドアの前に設置しよう"
        };

        private static string[] stage14 = new string[]{
            "オルゴールで弟を眠らせよう",
            "アイテムを2つ手にいれると合体するよ",
            "合体したアイテムをドアの前に設置しよう"
        };

        private static string[] stage15 = new string[]{
            "弟にみかんをあげよう",
            "ドライバーを使うのは、枠があるところ",
            "田中は〇の方に飛び込むよ"
        };

        private static string[] stage16 = new string[]{
            "太陽は素手ではつかめないよ",
            "旅人の心を動かしたのは北風ではなくて…"
        };

        private static string[] stage17 = new string[]{
            "弟にチョコをあげよう",
            "鏡にあるアイテムを使うと、鏡が外れるよ",
            "シルクハットは紳士のたしなみ"
        };

        private static string[] stage18 = new string[]{
            "猫にエサをあげよう",
            "猫に使うのは不思議なライト"
        };

        private static string[] stage19 = new string[]{
            "マイナスドライバーで額縁を外そう",
            "おしろいとマジックでお化粧しよう",
            "額縁の跡があるところに額縁を使ってみよう"
        };

        private static string[] stage20 = new string[]{
            "野菜を包丁で真っ二つにしてみよう",
            "ロボットから手に入れた鍵で窓を開けると…",
            "ハートのマットの下に何かが…"
        };

        /// <summary>
        /// The English arrays start here. Each stageNEng sits at the same list index as stageN and
        /// has the same number of entries, so a hint position valid in one language is valid in the
        /// other.
        /// </summary>
        private static string[] stage1Eng = new string[] {
            "When you get an item swipe, then spread it in front of the door"
        };

        private static string[] stage2Eng = new string[] {
            "Get items that are unlikely to be in the kitchen",
            "There are places where you can dig up with a shovel",
        };

        private static string[] stage3Eng = new string[] {
            "Help the poor puppy outside",
            "Evlera likes puppies"
        };

        private static string[] stage4Eng = new string[] {
            "Your little brother likes bananas",
            "Put banana peels in front of the door",
        };

        private static string[] stage5Eng = new string[] {
            "Items that can remove the glass case is in the drawer",
            "Give obtained item to your little brother",
        };
        
         private static string[] stage6Eng = new string[] {
            "First get the item that repels the bad spirits in the kitchen",
            "The item that you place in the magic circle was outside the window",
        };

        private static string[] stage7Eng = new string[] {
            "Get the item from the creature outside the window",
            "Can chikuwa be used as a bamboo tube?",
        };
        
        private static string[] stage8Eng = new string[] {
            "Get the item that the soldier has",
            "When you give the trumpet to the one that the prince is in love with...",
            "Where the prince used to be...",
        };
        
        private static string[] stage9Eng = new string[] {
            "Where is the cloth that has the same color as the wall?",
            "Try to use the cloth on the wall",
        };

        private static string[] stage10Eng = new string[] {
            "Get the item from the fridge",
            "You can find the item in the bathroom that protects the sole of your feet",
        };

        private static string[] stage11Eng = new string[] {
            "Get the konyaku from the fridge",
            "Feed the cat",
            "Where would you put a chalkboard eraser if you wanted to play a prank...?",
        };

        private static string[] stage12Eng = new string[] {
            "Arrange them from youngest to oldest",
            "Using a wrench like Resident Evil make yourself an escape route",
            "Get out from the escape route other than the door",
        };

        private static string[] stage13Eng = new string[] {
            "What happens when you use scissors on the swing...?",
            "When you obtain the three items they will combine",
            "Set the combined item in front of the door",
        };

        private static string[] stage14Eng = new string[] {
            "Put your little brother to sleep with a music box",
            "When you obtain the two items they will combine",
            "Set the combined item in front of the door",
        };

        private static string[] stage15Eng = new string[] {
            "Give your little brother an orange",
            "Use the screwdriver where it is framed",
            "Evlera will jump in the ○",
        };

        private static string[] stage16Eng = new string[] {
            "You can’t hold the sun with your barehands",
            "It wasn’t the north wind the moved the traveler’s heart...",
        };

        private static string[] stage17Eng = new string[] {
            "Give your little brother chocolate",
            "You can remove the mirror by using the item that you find at the mirror",
            "A silk hat is decency for a gentleman",
        };

        private static string[] stage18Eng = new string[] {
            "Give food to the cat",
            "Use the strange light at the cat",
        };

        private static string[] stage19Eng = new string[] {
            "Remove the picture frame by using the flathead screwdriver",
            "Put makeup on with face powder and marker",
            "Put the picture frame on where there is a marking",
        };

        /// <summary>
        /// Last English entry, at index 19; no array follows stage20Eng, which is why stageId 20
        /// fails.
        /// </summary>
        private static string[] stage20Eng = new string[] {
            "Cut the vegetables in half using a knife",
            "What happens open the window with the key that you got from the robot...?",
            "What do you see under the heart mat...?",
        };
    }
}
