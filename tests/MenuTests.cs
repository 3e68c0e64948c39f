using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PlayOpensModeSelection()
    {
        Run("click PlayScreen.Play");
        Assert.False(Find("MainMenu").activeSelf);
        Assert.True(Find("ModeSelection").activeSelf);
    }
}
