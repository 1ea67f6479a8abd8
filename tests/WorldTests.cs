using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WorldTests
{
    static Transform Block(float x, float y, float scaleY)
    {
        Transform t = new GameObject("block").AddComponent<BlockTop>().transform;
        t.position = new Vector3(x, y);
        t.localScale = new Vector3(1, scaleY, 1);
        return t;
    }

    [Fact]
    public void BlockTopShrinksPastMinusFiveAndWrapsTwentyOneRightPastMinusTen()
    {
        Host.Reset();
        Transform top = Block(-5, 3, 1), bottom = Block(-5, -3, -1);
        Transform wrapTop = Block(-9.95f, 3, 0.5f), wrapBottom = Block(-9.95f, -3, -0.5f), middle = Block(-9.95f, 0, 1);
        Host.Frame();

        Assert.Equal(0.98f, top.localScale.y, 4);
        Assert.Equal(-0.98f, bottom.localScale.y, 4);
        Assert.Equal(11.05f - 5f / 60f, wrapTop.position.x, 4);
        Assert.Equal(new Vector3(1, 1, 1), wrapTop.localScale);
        Assert.Equal(11.05f - 5f / 60f, wrapBottom.position.x, 4);
        Assert.Equal(new Vector3(1, -1, 1), wrapBottom.localScale);
        Assert.True(middle.position.x < -10);
    }
}
