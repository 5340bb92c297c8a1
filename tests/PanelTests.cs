/*
 * Tests the two panel scripts on objects the Host makes: ShiLingTiShi opens and closes its panel,
 * and saidaojili closes its parent only once isbool is set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests : Host
{
    [Fact]
    public void ShiLingTiShiShowsAndClosesItsPanel()
    {
        var notice = Add<ShiLingTiShi>("ShiLingTiShi");
        notice.ShiLingTiShiPlane = Make("ShiLingTiShiPlane");
        notice.ShiLingTiShiPlane.SetActive(false);
        notice.ShowSLTS();
        Assert.True(notice.ShiLingTiShiPlane.activeSelf);
        notice.CloseSLTS();
        Assert.False(notice.ShiLingTiShiPlane.activeSelf);
    }

    [Fact]
    public void SaidaojiliClosesItsParentOnlyWhileIsboolIsTrue()
    {
        var panel = Make("Panel");
        var button = Add<Button>("saidaojili", panel);
        var closer = button.gameObject.AddComponent<saidaojili>();
        // Start records this component as saidaojili._instance. The first click, made while isbool
        // is false, leaves the panel open.
        button.gameObject.SendMessage("Start");
        Assert.Same(closer, saidaojili._instance);
        button.onClick.Invoke();
        Assert.True(panel.activeSelf);
        closer.isbool = true;
        button.onClick.Invoke();
        Assert.False(panel.activeSelf);
    }
}
