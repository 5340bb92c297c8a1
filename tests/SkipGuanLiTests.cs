/*
 * Tests the skin shop SkipGuanLi against a hidden SkipPanel, six skin sprites, five buy badges and
 * the player_head renderer. Coins, owned skins and the equipped skin live in PlayerPrefs under
 * CoinNum, SkipNumN and Skip. Each test sets those keys, presses shop methods directly or through
 * SendMessage, and checks texts, badges and the head's sprite.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SkipGuanLiTests : Host
{
    readonly SkipGuanLi shop;
    readonly SpriteRenderer head;

    public SkipGuanLiTests()
    {
        head = Add<SpriteRenderer>("player_head");
        shop = Add<SkipGuanLi>("shop");
        shop.SkipPanel = Make("SkipPanel");
        shop.SkipPanel.SetActive(false);
        shop.CoinText = Add<Text>("CoinText", shop.SkipPanel);
        shop.BuyText = Add<Text>("BuyText", shop.SkipPanel);
        shop.SkipImage = Enumerable.Range(1, 6).Select(n => new Sprite { name = "Skip" + n }).ToArray();
        // Badges exist only for skins 2 to 6, so BuyImage[k] belongs to skin k + 2.
        shop.BuyImage = Enumerable.Range(2, 5).Select(n => Add<Image>("Badge" + n, shop.SkipPanel)).ToArray();
        shop.Player = head;
    }

    [Fact]
    public void ShowSkipPanelShowsBalanceAndHidesOwnedBadges()
    {
        PlayerPrefs.SetInt("CoinNum", 7);
        PlayerPrefs.SetInt("SkipNum2", 1);
        PlayerPrefs.SetInt("SkipNum5", 1);
        shop.ShowSkipPanel();
        Assert.True(shop.SkipPanel.activeSelf);
        Assert.Equal("7", shop.CoinText.text);
        Assert.False(shop.BuyText.enabled);
        // Owning skins 2 and 5 destroys badges 0 and 3, which then compare equal to null.
        Assert.Equal(new[] { false, true, true, false, true }, shop.BuyImage.Select(b => b != null));
        shop.BuyText.enabled = true;
        shop.CloseSkipPanel();
        Assert.False(shop.SkipPanel.activeSelf);
        Assert.False(shop.BuyText.enabled);
    }

    [Fact]
    public void ShowSkip1EquipsTheFreeSkin()
    {
        // Skin 1 needs no coins and resets Skip from 3 to 0.
        PlayerPrefs.SetInt("Skip", 3);
        shop.ShowSkip1();
        Assert.Same(shop.SkipImage[0], head.sprite);
        Assert.Equal("使用成功!", shop.BuyText.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Skip"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void ShowSkipBuysOnceThenEquipsFree(int i)
    {
        // Cases 1 to 5 cover ShowSkip2 to ShowSkip6. With 9 coins the buy fails; with 12 it
        // succeeds and leaves 2, so each skin costs 10.
        PlayerPrefs.SetInt("CoinNum", 9);
        shop.gameObject.SendMessage("ShowSkip" + (i + 1));
        Assert.Equal("金币不足!", shop.BuyText.text);
        Assert.Equal(9, PlayerPrefs.GetInt("CoinNum"));
        Assert.Equal(0, PlayerPrefs.GetInt("Skip"));
        Assert.Null(head.sprite);
        Assert.True(shop.BuyImage[i - 1] != null);

        PlayerPrefs.SetInt("CoinNum", 12);
        shop.gameObject.SendMessage("ShowSkip" + (i + 1));
        Assert.Equal("购买成功!", shop.BuyText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("CoinNum"));
        Assert.Equal("2", shop.CoinText.text);
        Assert.Same(shop.SkipImage[i], head.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("SkipNum" + (i + 1)));
        Assert.Equal(i, PlayerPrefs.GetInt("Skip"));
        // Only the bought skin's badge is destroyed, at index i - 1.
        Assert.Equal(i - 1, shop.BuyImage.ToList().FindIndex(b => b == null));
        Assert.Equal(1, shop.BuyImage.Count(b => b == null));

        // After switching back to skin 1, choosing an owned skin again equips it without spending
        // coins.
        shop.ShowSkip1();
        shop.BuyText.text = "";
        shop.gameObject.SendMessage("ShowSkip" + (i + 1));
        Assert.Equal("使用成功!", shop.BuyText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("CoinNum"));
        Assert.Same(shop.SkipImage[i], head.sprite);
        Assert.Equal(i, PlayerPrefs.GetInt("Skip"));
    }

    [Fact]
    public void UpdatePutsTheSavedSkinOnTheHead()
    {
        PlayerPrefs.SetInt("Skip", 4);
        // With Player null, Update looks player_head up again, but only finds it while it is
        // active.
        shop.Player = null;
        head.gameObject.SetActive(false);
        shop.gameObject.SendMessage("Update");
        Assert.Null(shop.Player);
        head.gameObject.SetActive(true);
        shop.gameObject.SendMessage("Update");
        Assert.Same(head, shop.Player);
        Assert.Same(shop.SkipImage[4], head.sprite);
    }
}
