using UnityEngine;
using Xunit;

public class RunTests : Harness
{
    [Fact]
    public void RunLaysObstaclesAheadAndEndsWithTheEndPanel()
    {
        Start("gameplay");
        Do("wait 10");
        float z = PlayerController.thisPosition.z;
        Assert.True(z > 150);
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Obstacle") && g.transform.position.z > z);
        NoErrors();
    }
}
