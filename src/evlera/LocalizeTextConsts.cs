/*
 * Holds UI strings in pairs, with Japanese at index 0 and English at index 1; TextManager picks
 * the index from the saved language.
 */
namespace evlera {
    public class LocalizeTextConsts {
        /// <summary>
        /// Each array holds exactly two entries, and TextManager only reads index 0 or 1. A new
        /// array here is shown only if LocalizeTextEnums and TextManager's switch get a matching
        /// case.
        /// </summary>
        public static string[] startText = new string[]{
            "スタート",
            "Start",
        };
        public static string[] commonPrivacyPoricyText = new string[]{
            "利用規約・プライバシーポリシー",
            "Terms of service・Privacy Policy",
        };

        public static string[] commonItemGetText = new string[]{
            "アイテムをゲット",
            "Get item",
        };
        
        /// <summary>
        /// The \n inside these strings is a line break that the Text component renders, so each
        /// message spans several lines.
        /// </summary>
        public static string[] nextworkErrorText = new string[]{
            "ネットワークに接続できませんでした\n電波状況を確認してください",
            "Could not connect to the network\nCheck the radio wave condition",
        };

        public static string[] commonItemFullText = new string[]{
            "アイテムがいっぱいです",
            "Items are full",
        };

        public static string[] commonItemLockText = new string[]{
            "カギがかかっている",
            "It's locked",
        };

        public static string[] commonRecommendText = new string[]{
            "オススメ",
            "Recommendation",
        };

        public static string[] commonRecipitLockText = new string[]{
            "現在はiPhone版のみ\n配信しております。",
            "Currently only iPhone \n version is delivered",
        };

         public static string[] adwErrorText = new string[]{
            "動画を見る回数が上限に達したか、\nエラーが発生しました。\nしばらく経ってから動画を再生してください。",
            "An error occurred as the number of viewing videos reached the upper limit.\n Please play the movie after a while",
        };
    }
}
