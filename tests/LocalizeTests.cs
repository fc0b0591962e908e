using System;
using evlera;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocalizeTests : Scene
{
    DataManager Lang(string language)
    {
        var data = DataManager.Instance ?? Make<DataManager>();
        if (LocalizeManager.Instance == null) Make<LocalizeManager>();
        if (language != null) data.SaveData(EasySaveKeyConsts.Localize, language);
        return data;
    }

    [Fact]
    public void DeviceLanguageIsSavedOnlyWhenNothingIsSaved()
    {
        var data = Lang(null);
        var lm = LocalizeManager.Instance;
        Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
        lm.SetLanguage();
        Assert.Equal("Japanese", lm.GetLanguage());
        Environment.SetEnvironmentVariable("LANG", "fr_FR.UTF-8");
        lm.SetLanguage();
        Assert.Equal("Japanese", lm.GetLanguage());
        data.DeleteData(EasySaveKeyConsts.Localize);
        lm.SetLanguage();
        Assert.Equal("English", lm.GetLanguage());
        Assert.Equal("English", lm.languageType);
    }

    Text Label(LocalizeTextEnums e, bool withText = true)
    {
        var go = Make("label", false);
        if (withText) go.AddComponent<Text>();
        Set(go.AddComponent<TextManager>(), new { localizeTextEnum = e });
        go.SetActive(true);
        return go.GetComponent<Text>();
    }

    [Fact]
    public void LabelShowsItsTextInTheSavedLanguage()
    {
        foreach (var lang in new[] { "Japanese", "English" })
        {
            Lang(lang);
            foreach (LocalizeTextEnums e in Enum.GetValues(typeof(LocalizeTextEnums)))
            {
                var texts = (string[])typeof(LocalizeTextConsts).GetField(e.ToString()).GetValue(null);
                Assert.Equal(texts[lang == "Japanese" ? 0 : 1], Label(e).text);
            }
        }
        Assert.Contains("テキスト", Logged(() => Assert.Null(Label(0, false))));
    }

    Image Img(string sprite, float x, float size = 50)
    {
        var go = Make("image", false);
        var image = go.AddComponent<Image>();
        image.sprite = Resources.Load<Sprite>("Sprite/" + sprite);
        var rt = (RectTransform)go.transform;
        rt.anchoredPosition = new Vector2(x, 0);
        rt.sizeDelta = new Vector2(size, size);
        go.AddComponent<ImageManager>();
        go.SetActive(true);
        return image;
    }

    static Vector2 Size(Image i) => ((RectTransform)i.transform).sizeDelta;

    [Fact]
    public void ImageTakesLanguageSpriteAndItsSizeOffCentre()
    {
        Resource("Sprite/x.png", Png(10, 10));
        Resource("Sprite/Localize/En/x.png", Png(100, 200));
        Resource("Sprite/Localize/Ja/x.png", Png(300, 400));
        Lang("English");
        Assert.Equal(new Vector2(100, 200), Size(Img("x", 5)));
        var centred = Img("x", 0);
        Assert.Equal(new Vector2(100, 200), centred.sprite.size);
        Assert.Equal(new Vector2(50, 50), Size(centred));
        Lang("Japanese");
        Assert.Equal(new Vector2(300, 400), Size(Img("x", 5)));
    }

    [Fact]
    public void ImageCapsOnlyWhenBothSidesTooLarge()
    {
        Lang("English");
        foreach (var (w, h, cap) in new[] { (700, 1200, true), (600, 1200, false), (700, 1000, false) })
        {
            Resource("Sprite/Localize/En/b.png", Png(w, h));
            Resource("Sprite/b.png", Png(1, 1));
            Assert.Equal(cap ? new Vector2(640, 1136) : new Vector2(w, h), Size(Img("b", 1)));
        }
        Resource("Sprite/y.png", Png(7, 7));
        Assert.Equal(new Vector2(7, 7), Img("y", 1).sprite.size);
        Assert.Contains("画像が", Logged(() => Img("none", 1)));
    }

    [Fact]
    public void StageHintsFollowTheSavedLanguage()
    {
        Lang(null);
        Assert.Equal("Cut the vegetables in half using a knife", HintConsts.GetStageHint(19)[0]);
        Lang("Japanese");
        Assert.Equal("野菜を包丁で真っ二つにしてみよう", HintConsts.GetStageHint(19)[0]);
        Assert.Throws<ArgumentOutOfRangeException>(() => HintConsts.GetStageHint(20));
    }

    [Fact]
    public void StageImagePathIsByZeroBasedStage()
    {
        Assert.Equal("Sprite/ItemImage/item_15", StageImageConsts.GetStageImagePath(2));
        Assert.Throws<IndexOutOfRangeException>(() => StageImageConsts.GetStageImagePath(20));
    }
}
