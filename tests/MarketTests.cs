/*
 * Checks the harvester store and the sale of a crop. It covers coins spent on renting or buying, a
 * failed purchase that leaves coins and Harvester unchanged, and selling the saved stage scores in
 * the market scene.
 */
using UnityEngine;
using Xunit;

public class MarketTests : GameTest
{
    [Fact]
    public void RentingAndBuyingTheHarvesterCostCoins()
    {
        Farm("field1", 3);
        Run("click storeOpen");
        Assert.True(Shown("StorePanel"));
        // The first-run 500 coins are too few to buy but exactly enough to rent, which leaves 0.
        Run("click purchaseHarvester");
        Assert.True(Shown("PurchaseFailed"));
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Run("click rentHarvester");
        Assert.Equal("rented", PlayerPrefs.GetString("Harvester"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Shown("rentSuccessful"));
        // Buying costs 5000, so 5200 coins leave 200.
        PlayerPrefs.SetInt("TotalCoins", 5200);
        Run("click purchaseHarvester");
        Assert.Equal("bought", PlayerPrefs.GetString("Harvester"));
        Assert.Equal(200, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Shown("purchaseSuccessful"));
        Run("click storeClosed");
        Assert.False(Shown("StorePanel"));
    }

    [Fact]
    public void RentingWithTooFewCoinsFails()
    {
        PlayerPrefs.SetInt("TotalCoins", 499);
        Farm("field1", 3);
        Run("click rentHarvester");
        Assert.True(Shown("PurchaseFailed"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("Harvester"));
        Assert.Equal(499, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void TheCropIsSoldAtTheMarket()
    {
        PlayerPrefs.SetInt("PlowingScore", 150);
        PlayerPrefs.SetInt("SeedingScore", 150);
        PlayerPrefs.SetInt("WateringScore", 150);
        PlayerPrefs.SetInt("HarvestingScore", 150);
        Farm("field3", 4);
        Assert.True(Shown("SellingPoint"));
        Assert.True(Obj("Vehicle").GetComponent<BoxCollider>().enabled);
        // Driving into the shop fades out, shows loading after 50 frames, and loads scene 4 after
        // 25 more.
        Run("drive sellingShop");
        Assert.True(Shown("fadeInPanel"));
        Run("frames 50");
        Assert.True(Shown("loadingPanel"));
        Run("frames 25");
        Assert.Equal(4, Application.loadedLevel);
        // Only rice is field3's crop: wheat dropped on the corn slot or on the dump sells nothing
        // and stays shown.
        Run("frames 1", "drag WheatSell CornSell");
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Run("drag WheatSell DumpRect");
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Shown("WheatSell"));
        // Rice sells for the four saved scores, 4 * 150 = 600, which raises 500 to 1100, and
        // field3's stage is reset to 0.
        Run("drag RiceSell DumpRect");
        Assert.Equal(1100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelNumber3"));
        Assert.False(Shown("RiceSell"));
    }
}
