/*
 * Loads the world once, then checks that exactly one SLMAcore.Main object exists, keeps its name,
 * and that the loader's blueprint and effect tables hold known keys.
 */
using System.Linq;
using Xunit;

public class StartTests
{
    [Fact]
    public void SLMAcoreStartKeepsItsObjectAndFillsTheTables()
    {
        World.Load();
        // Single throws when there are no Main objects or more than one, so a duplicate also fails
        // the test.
        var main = UnityEngine.Resources.FindObjectsOfTypeAll<SLMAcore.Main>().Single();
        Assert.Equal("SLMAcore", main.gameObject.name);
        Assert.Contains("UNIT_TRIBAL_CLUB", SLMALoader.SDic["blueprints"].Keys);
        Assert.Contains("6__E_FireArrowEffect", SLMALoader.SDic["effects"].Keys);
    }
}
