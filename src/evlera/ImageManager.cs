/*
 * Replaces an Image's sprite with a per-language copy loaded from Resources, chosen by the current
 * language and the original sprite's name, then adjusts the image size. Init must run first to
 * capture the sprite; if none is set it logs and stops before any lookup.
 */
using UnityEngine;
using UnityEngine.UI;


namespace evlera
{
    /// <summary>
    /// 画像ローカライズ管理クラス
    /// </summary>
    /// <remarks>
    /// imageSpriteにローカライズ対象の画像ファイルをアタッチします。
    /// </remarks>
    public class ImageManager : BaseMonoBehaviour
    {
        Sprite imageSprite;
        /// <summary>
        /// {0} takes the matching entry of LocalizePathConsts and {1} the original sprite's name.
        /// </summary>
        string localizeResourcesPath = "Sprite/Localize/{0}/{1}";

        public override void Init()
        {
            imageSprite = gameObject.GetComponent<Image>().sprite;
            if (!imageSprite)
            {
                Debug.Log("画像がアタッチされていません");
                return;
            }

            //今設定されている言語に変換する;
            ChangeForLocalize();
        }

        /// <summary>
        /// 言語による画像の切り替え
        /// </summary>
        private void ChangeForLocalize()
        {
            var language = LocalizeManager.Instance.GetLanguage();
            var resourcesName = imageSprite.name;
            var localizePath = localizeResourcesPath;

            // The two constant arrays are read in parallel by index; if no entry matches the
            // language, the path keeps its placeholders.
            for (int i = 0; i < LocalizeTypeConsts.Consts.Length; i++)
            {
                if (LocalizeTypeConsts.Consts[i] == language)
                {
                    localizePath = string.Format(localizePath,LocalizePathConsts.Consts[i], resourcesName);
                }
            }

            // On a failed load the current sprite and size are left unchanged.
            var loadSprite = Resources.Load<Sprite>(localizePath);
            if(!loadSprite)
            {
                Debug.Log("画像ロードエラー");
                return;
            }

            gameObject.GetComponent<Image>().sprite = loadSprite;

            //画像が中央の場合は画像サイズは変更しない
            bool isSizeAdjust = gameObject.GetComponent<RectTransform>().anchoredPosition != new Vector2(0, 0);
            if(isSizeAdjust)
            {
                gameObject.GetComponent<Image>().SetNativeSize();
            }

            //縦が1136、横が640より大きかったら640x1136に制限する
            var height = gameObject.GetComponent<RectTransform>().sizeDelta.y;
            var width = gameObject.GetComponent<RectTransform>().sizeDelta.x;
            // Both sides must exceed the limit, e.g. 700x1200 becomes 640x1136 but 700x1000 is
            // kept.
            if (height > 1136 && width > 640)
            {
                gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(640,1136);
            }
        }
    }
}
