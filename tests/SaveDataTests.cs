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
}
