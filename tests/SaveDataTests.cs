using System.Collections.Generic;
using evlera;
using Xunit;

public class SaveDataTests : Scene
{
    [Fact]
    public void DataManagerSavesReadsAndDeletes()
    {
        var data = Make<DataManager>();
        Assert.Null(data.GetData<string>("key"));
        data.SaveData("key", "value");
        Assert.Equal("value", data.GetData<string>("key"));
        data.DeleteData("key");
        Assert.Equal(0, data.GetData<int>("key"));
    }

    [Fact]
    public void EasySaveRoundTripsStringsAndObjectsAndMissingIsDefault()
    {
        Assert.Null(EasySaveUtils.LoadData("s"));
        Assert.Null(EasySaveUtils.LoadData<HintOpenStatusList>("h"));
        Assert.Equal(0, EasySaveUtils.LoadData<int>("n"));
        EasySaveUtils.SaveData("v", "s");
        var list = new HintOpenStatusList();
        list.hintOpenStatusList.Add(new HintOpenStatus { stageId = 3, stageOpenIndex = 2 });
        EasySaveUtils.SaveData(list, "h");
        Assert.Equal("v", EasySaveUtils.LoadData("s"));
        var got = EasySaveUtils.LoadData<HintOpenStatusList>("h").hintOpenStatusList[0];
        Assert.Equal((3, 2), (got.stageId, got.stageOpenIndex));
        EasySaveUtils.DeleteData("s");
        Assert.Null(EasySaveUtils.LoadData("s"));
    }

    [Fact]
    public void BootstrapLoadsItemsAndSetsLanguage()
    {
        Resource("ScriptableObjects/MaItems.json", System.Text.Encoding.UTF8.GetBytes(
            "{\"maItemModels\":[{\"id\":1,\"name_jp\":\"鍵\",\"name_en\":\"Key\"}]}"));
        Make<DataManager>();
        var localize = Make<LocalizeManager>();
        Make<MaItemModelManager>();
        Make<MaStageModelManager>();
        Make<BootstrapSceneController>();
        Frames(0.1f);
        Assert.Equal("Key", MaItemModelManager.Instance.Find(1).name_en);
        Assert.Null(MaItemModelManager.Instance.Find(2));
        Assert.Equal("English", localize.languageType);
    }

    [Fact]
    public void MissingMasterDataKeepsPreviousModels()
    {
        var old = new List<MaItemModel> { new MaItemModel { id = 5 } };
        Make<DataManager>();
        Make<LocalizeManager>();
        Make<MaItemModelManager>(fields: new { MaItemModels = old });
        Make<MaStageModelManager>();
        Make<BootstrapSceneController>();
        Frames(0.1f);
        Assert.Same(old, MaItemModelManager.Instance.MaItemModels);
    }
}
