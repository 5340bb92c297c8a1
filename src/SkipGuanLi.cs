/*
 * Runs a six-skin shop for the player's head sprite, with every piece of state kept in
 * PlayerPrefs. "Skip" holds the selected skin index, "CoinNum" holds the coin balance, and
 * "SkipNum2" through "SkipNum6" hold 1 once the matching paid skin is owned. Update finds the head
 * renderer once and applies the saved skin. ShowSkip1 selects the free skin. ShowSkip2 to
 * ShowSkip6 either charge 10 coins and mark the skin owned, or just reselect it if it is already
 * owned. ShowSkipPanel removes purchase images for owned skins before it opens the panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class SkipGuanLi : MonoBehaviour
{
    public GameObject SkipPanel;
    public SpriteRenderer Player;
    /// <summary>
    /// Indexed by the saved "Skip" value, 0 to 5. ShowSkipN uses index N-1, so the array needs at
    /// least six sprites.
    /// </summary>
    public Sprite[] SkipImage;
    public Text CoinText;
    public Text BuyText;
    /// <summary>
    /// BuyImage[i] belongs to paid skin i+2, so BuyImage[0] goes with ShowSkip2 and BuyImage[4]
    /// with ShowSkip6. Its objects are destroyed once the skin is owned.
    /// </summary>
    public Image[] BuyImage;
    public int SkipNum = 1;
    void Awake()
    {
    }
    void Start()
    {
        PlayerPrefs.GetInt("Skip");
        PlayerPrefs.GetInt("CoinNum");
        PlayerPrefs.GetInt("SkipNum2");
        PlayerPrefs.GetInt("SkipNum3");
        PlayerPrefs.GetInt("SkipNum4");
        PlayerPrefs.GetInt("SkipNum5");
        PlayerPrefs.GetInt("SkipNum6");
    }
    void Update()
    {
        // The lookup repeats each frame until an object named player_head exists, then applies the
        // saved skin once. After Player is set, later frames skip the search.
        if (Player == null)
        {
            GameObject head = GameObject.Find("player_head");
            if (head != null)
            {
                Player = head.GetComponent<SpriteRenderer>();
                // GetInt returns 0 for a missing key, so a fresh install shows SkipImage[0].
                Player.sprite = SkipImage[PlayerPrefs.GetInt("Skip")];
            }
        }
    }
    public void moreGame()
    {
    }
    public void yinsi()
    {
    }
    /// <summary>
    /// Skin 0 costs nothing and needs no ownership flag; it is only selected and saved.
    /// </summary>
    public void ShowSkip1()
    {
        Player.sprite = SkipImage[0];
        BuyText.enabled = true;
        BuyText.text = "使用成功!";
        PlayerPrefs.SetInt("Skip", 0);
    }
    public void ShowSkip2()
    {
        // Only a stored 1 counts as owned, so a missing key or 0 leads to the purchase path.
        if (PlayerPrefs.GetInt("SkipNum2") != 1)
        {
            // The price is 10 coins. For example, a balance of 25 becomes 15 and the skin is
            // bought, while a balance of 9 only shows the "not enough coins" text and saves
            // nothing.
            if (PlayerPrefs.GetInt("CoinNum") >= 10)
            {
                // Coins are deducted before the ownership flag is written, and both are written in
                // the same call.
                PlayerPrefs.SetInt("CoinNum", PlayerPrefs.GetInt("CoinNum") - 10);
                Player.sprite = SkipImage[1];
                PlayerPrefs.SetInt("SkipNum2", 1);
                Debug.Log("购买成功");
                // The display is refreshed from the newly saved balance, not from a local value.
                CoinText.text = PlayerPrefs.GetInt("CoinNum").ToString();
                BuyText.enabled = true;
                BuyText.text = "购买成功!";
                // Removes the purchase image for this skin at once; ShowSkipPanel repeats this on
                // later openings.
                Destroy(BuyImage[0].gameObject); ;
                // Saves index 1 as the selection, so the next lookup in Update restores this
                // sprite.
                PlayerPrefs.SetInt("Skip", 1);
            }
            else
            {
                BuyText.enabled = true;
                BuyText.text = "金币不足!";
                Debug.Log("金币不足");
            }
        }
        else
        {
            // The skin is already owned, so it is reselected without any charge.
            Player.sprite = SkipImage[1];
            BuyText.enabled = true;
            BuyText.text = "使用成功!";
            PlayerPrefs.SetInt("Skip", 1);
        }
    }
    public void ShowSkip3()
    {
        // Same flow as ShowSkip2, using flag SkipNum3, sprite and Skip index 2, and BuyImage[1].
        if (PlayerPrefs.GetInt("SkipNum3") != 1)
        {
            if (PlayerPrefs.GetInt("CoinNum") >= 10)
            {
                PlayerPrefs.SetInt("CoinNum", PlayerPrefs.GetInt("CoinNum") - 10);
                Player.sprite = SkipImage[2];
                PlayerPrefs.SetInt("SkipNum3", 1);
                Debug.Log("购买成功");
                CoinText.text = PlayerPrefs.GetInt("CoinNum").ToString();
                BuyText.enabled = true;
                BuyText.text = "购买成功!";
                Destroy(BuyImage[1].gameObject); ;
                PlayerPrefs.SetInt("Skip", 2);
            }
            else
            {
                BuyText.enabled = true;
                BuyText.text = "金币不足!";
                Debug.Log("金币不足");
            }
        }
        else
        {
            Player.sprite = SkipImage[2];
            BuyText.enabled = true;
            BuyText.text = "使用成功!";
            PlayerPrefs.SetInt("Skip", 2);
        }
    }
    public void ShowSkip4()
    {
        // Same flow as ShowSkip2, using flag SkipNum4, sprite and Skip index 3, and BuyImage[2].
        if (PlayerPrefs.GetInt("SkipNum4") != 1)
        {
            if (PlayerPrefs.GetInt("CoinNum") >= 10)
            {
                PlayerPrefs.SetInt("CoinNum", PlayerPrefs.GetInt("CoinNum") - 10);
                Player.sprite = SkipImage[3];
                PlayerPrefs.SetInt("SkipNum4", 1);
                Debug.Log("购买成功");
                CoinText.text = PlayerPrefs.GetInt("CoinNum").ToString();
                BuyText.enabled = true;
                BuyText.text = "购买成功!";
                Destroy(BuyImage[2].gameObject); ;
                PlayerPrefs.SetInt("Skip", 3);
            }
            else
            {
                BuyText.enabled = true;
                BuyText.text = "金币不足!";
                Debug.Log("金币不足");
            }
        }
        else
        {
            Player.sprite = SkipImage[3];
            BuyText.enabled = true;
            BuyText.text = "使用成功!";
            PlayerPrefs.SetInt("Skip", 3);
        }
    }
    public void ShowSkip5()
    {
        // Same flow as ShowSkip2, using flag SkipNum5, sprite and Skip index 4, and BuyImage[3].
        if (PlayerPrefs.GetInt("SkipNum5") != 1)
        {
            if (PlayerPrefs.GetInt("CoinNum") >= 10)
            {
                PlayerPrefs.SetInt("CoinNum", PlayerPrefs.GetInt("CoinNum") - 10);
                Player.sprite = SkipImage[4];
                PlayerPrefs.SetInt("SkipNum5", 1);
                Debug.Log("购买成功");
                CoinText.text = PlayerPrefs.GetInt("CoinNum").ToString();
                BuyText.enabled = true;
                BuyText.text = "购买成功!";
                Destroy(BuyImage[3].gameObject); ;
                PlayerPrefs.SetInt("Skip", 4);
            }
            else
            {
                BuyText.enabled = true;
                BuyText.text = "金币不足!";
                Debug.Log("金币不足");
            }
        }
        else
        {
            Player.sprite = SkipImage[4];
            BuyText.enabled = true;
            BuyText.text = "使用成功!";
            PlayerPrefs.SetInt("Skip", 4);
        }
    }
    public void ShowSkip6()
    {
        // Same flow as ShowSkip2, using flag SkipNum6, sprite and Skip index 5, and BuyImage[4].
        if (PlayerPrefs.GetInt("SkipNum6") != 1)
        {
            if (PlayerPrefs.GetInt("CoinNum") >= 10)
            {
                PlayerPrefs.SetInt("CoinNum", PlayerPrefs.GetInt("CoinNum") - 10);
                Player.sprite = SkipImage[5];
                PlayerPrefs.SetInt("SkipNum6", 1);
                Debug.Log("购买成功");
                CoinText.text = PlayerPrefs.GetInt("CoinNum").ToString();
                BuyText.enabled = true;
                BuyText.text = "购买成功!";
                Destroy(BuyImage[4].gameObject); ;
                PlayerPrefs.SetInt("Skip", 5);
            }
            else
            {
                BuyText.enabled = true;
                BuyText.text = "金币不足!";
                Debug.Log("金币不足");
            }
        }
        else
        {
            Player.sprite = SkipImage[5];
            BuyText.enabled = true;
            BuyText.text = "使用成功!";
            PlayerPrefs.SetInt("Skip", 5);
        }
    }
    /// <summary>
    /// Syncs the purchase images with the saved ownership flags before the panel is shown, so
    /// purchases from earlier sessions hide their images too.
    /// </summary>
    public void ShowSkipPanel()
    {
        if (PlayerPrefs.GetInt("SkipNum2") == 1)
        {
            // A destroyed Unity object compares equal to null, so this check skips images already
            // removed by a purchase or an earlier opening.
            if (BuyImage[0] != null)
            {
                Destroy(BuyImage[0].gameObject);
            }
        }
        if (PlayerPrefs.GetInt("SkipNum3") == 1)
        {
            if (BuyImage[1] != null)
            {
                Destroy(BuyImage[1].gameObject);
            }
        }
        if (PlayerPrefs.GetInt("SkipNum4") == 1)
        {
            if (BuyImage[2] != null)
            {
                Destroy(BuyImage[2].gameObject);
            }

        }
        if (PlayerPrefs.GetInt("SkipNum5") == 1)
        {
            if (BuyImage[3] != null)
            {
                Destroy(BuyImage[3].gameObject);
            }
        }
        if (PlayerPrefs.GetInt("SkipNum6") == 1)
        {
            if (BuyImage[4] != null)
            {
                Destroy(BuyImage[4].gameObject);
            }
        }
        // Shows the saved balance and hides any leftover purchase message until the next button
        // press.
        CoinText.text = PlayerPrefs.GetInt("CoinNum").ToString();
        BuyText.enabled = false;
        SkipPanel.SetActive(true);
    }
    /// <summary>
    /// Hides both the message and the panel; it changes no saved data.
    /// </summary>
    public void CloseSkipPanel()
    {
        BuyText.enabled = false;
        SkipPanel.SetActive(false);
    }
}
