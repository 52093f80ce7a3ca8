/*
 * Checks the menu shop by reading product ids from INAPP's public static fields and feeding
 * completed purchases straight into ProcessPurchase. Without a purchase, each buy button ends in
 * an OnPurchaseFailed log, and Failed pulls the quoted id from each such line so tests can compare
 * which ids reached the store and in what order. Each test starts with Host.Reset and
 * MenuScene.Open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuShopTests
{
    static string Id(string product)
    {
        // Reads a public static string of INAPP by field name; for example, Id("NoAdsid") gives
        // that product's store id.
        return (string)typeof(INAPP).GetField(product).GetValue(null);
    }

    static void Buy(INAPP inapp, string product)
    {
        // Wraps the id as a non-consumable Unity IAP product and passes it to ProcessPurchase, the
        // path a completed purchase takes.
        inapp.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(Id(product), ProductType.NonConsumable))));
    }

    static string[] Failed()
    {
        // Keeps the text between the first two single quotes of each OnPurchaseFailed log line, in
        // log order.
        return Host.Logs.Where(l => l.StartsWith("OnPurchaseFailed")).Select(l => l.Split('\'')[1]).ToArray();
    }

    [Fact]
    public void EveryBuyButtonReachesTheStoreWhichAnswersUnpaid()
    {
        Host.Reset();
        MenuScene s = MenuScene.Open();
        MenuManagerScippts m = s.Menu;
        m.BuyNoAdsProduct_Click();
        m.buyAllModes_Click();
        m.BuyAllcars_Click();
        m.BuyAllcars_Click_pack1();
        m.BuyAllcars_Click_pack2();
        m.BuyAllcars_Click_pack3();
        m.BuyAll_levels_Click();
        s.Inapp.RestorePurchases();

        // Seven clicks must give exactly these seven ids in click order, so the restore adds no
        // failed entry, no reward is stored and the buttons stay visible.
        string[] ids = { "NoAdsid", "UnlockAllModesid", "UnlockAllCarsid", "unlockAllCars1", "unlockAllCars2", "unlockAllCars3", "UnlockAllLevelsid" };
        Assert.Equal(ids.Select(Id), Failed());
        foreach (string key in new[] { "NoAdsPurchase", "AllCarsUnlocked", "AllLevelsUnlocked", "AllModesUnlock", "SelectedVehicle1" })
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.True(m.NoAdsBuyBtnMenu.activeSelf && m.GeragCarsBuyBtnpack1.activeSelf && m.AllLevelsBuyBtn.activeSelf);
    }

    /// <summary>
    /// Rows give the product, the PlayerPrefs key its purchase sets to 1, and a button it hides.
    /// The three pack rows mark SelectedVehicle3, 5 and 13.
    /// </summary>
    [Theory]
    [InlineData("NoAdsid", "NoAdsPurchase", "NoAdsBuyBtnMenu")]
    [InlineData("UnlockAllCarsid", "SelectedVehicle13", "CarsAllBuyBtnMenu")]
    [InlineData("unlockAllCars1", "SelectedVehicle3", "GeragCarsBuyBtnpack1")]
    [InlineData("unlockAllCars2", "SelectedVehicle5", "GeragCarsBuyBtnpack2")]
    [InlineData("unlockAllCars3", "SelectedVehicle13", "GeragCarsBuyBtnpack3")]
    [InlineData("UnlockAllLevelsid", "AllLevelsUnlocked", "AllLevelsBuyBtn")]
    [InlineData("UnlockAllModesid", "AllModesUnlock", "UNlockAllMODEsbTn_Store")]
    public void ACompletedPurchaseGrantsItsProductAndHidesItsButtons(string product, string key, string button)
    {
        Host.Reset();
        MenuScene s = MenuScene.Open();
        Buy(s.Inapp, product);

        Assert.Equal(1, PlayerPrefs.GetInt(key));
        // The button field is looked up on INAPP first and on the menu when INAPP has no public
        // field by that name.
        object owner = typeof(INAPP).GetField(button) != null ? s.Inapp : s.Menu;
        Assert.False(((GameObject)owner.GetType().GetField(button).GetValue(owner)).activeSelf);
    }

    [Fact]
    public void AllLevelsAndAllModesOpenTheirLevels()
    {
        Host.Reset();
        MenuScene s = MenuScene.Open();
        Buy(s.Inapp, "UnlockAllLevelsid");
        Buy(s.Inapp, "UnlockAllModesid");
        MenuManagerScippts m = s.Menu;
        // Right after both purchases, basket button 18 shows while lock 19 still shows; the lower
        // basket and plane locks clear only once Reopen rebuilds the menu.
        Assert.True(m.BasketLevelBtn[18].activeSelf && m.BasketLevelLock[19].activeSelf && !m.SimpleStuntsLock[10].activeSelf);
        Assert.True(!m.FootBallLevelLock[1].activeSelf && !m.PlaneLevelLock[1].activeSelf);
        m = MenuScene.Reopen().Menu;
        Assert.True(!m.BasketLevelLock[18].activeSelf && !m.PlaneLevelLock[10].activeSelf);
    }

    [Fact]
    public void APurchaseAfterAReturnToTheMenuReachesTheMenuOnScreen()
    {
        Host.Reset();
        INAPP inapp = MenuScene.Open().Inapp;
        MenuManagerScippts m = MenuScene.Reopen().Menu;
        // The purchase goes through the INAPP from the first Open, yet it must update the menu
        // rebuilt by Reopen.
        Buy(inapp, "UnlockAllLevelsid");
        Assert.True(m.BasketLevelBtn[18].activeSelf && !m.AllLevelsBuyBtn.activeSelf);
    }

    [Fact]
    public void ProductsBoughtBeforeHaveTheirButtonsHiddenAtTheStart()
    {
        Host.Reset();
        // With these four purchases already stored, the buttons below must start hidden and
        // SelectedVehicle13 must be set.
        foreach (string key in new[] { "NoAdsPurchase", "AllCarsUnlocked", "AllModesUnlock", "AllLevelsUnlocked" })
            PlayerPrefs.SetInt(key, 1);
        MenuScene s = MenuScene.Open();
        INAPP i = s.Inapp;
        MenuManagerScippts m = s.Menu;
        Assert.All(new[] { i.NoAdsBuyBtn, i.NoAdsBuyBtn_Store, i.CarsBuyBtn, i.CarsBuyBtn_store, i.UNlockAllMODEsbTn1, i.UNlockAllMODEsbTn_Store,
            i.UNlokALLevelsBtn_bskt, i.UNlokALLevelsBtn_Ftbal, i.UNlokALLevelsBtn_Plane, i.UNlokALLevelsBtn_store, i.UNlokALLevelsBtn_stunts,
            m.NoAdsBuyBtn, m.NoAdsBuyBtnMenu, m.CarsBuyBtn, m.CarsBuyBtnpack1, m.CarsBuyBtnpack3, m.UNlockAllMODEsbTn, m.Mode1Lock, m.PlaneLevelLock[1] },
            b => Assert.False(b.activeSelf));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedVehicle13"));
    }

    [Fact]
    public void AssginBtnFuncWiresTheShopButtonsFoundByPath()
    {
        Host.Reset();
        INAPP inapp = MenuScene.Open().Inapp;
        GameObject canvas = new GameObject("MenuCanvas");
        string[] paths = { "GaragePenel/Unlock All Cars", "MainMenuPanel/No ADs btn", "Modes/Unlock All Modes", "BasketLevels/Unlock All levels",
            "FootBallLevels/Unlock All levels", "PlaneLevels/Unlock All Levels", "Simple Stunts Mode/Unlock All Levels" };
        // Each path becomes a named child under MenuCanvas carrying a Button, which AssginBtnFunc
        // must find and wire.
        Button[] buttons = paths.Select(p => LevelScene.Child(LevelScene.Child(canvas, p.Split('/')[0]), p.Split('/')[1]).AddComponent<Button>()).ToArray();

        inapp.AssginBtnFunc();
        foreach (Button b in buttons) b.onClick.Invoke();

        // Four level pages share the all-levels id, so it appears four times in click order.
        string[] ids = { "UnlockAllCarsid", "NoAdsid", "UnlockAllModesid", "UnlockAllLevelsid", "UnlockAllLevelsid", "UnlockAllLevelsid", "UnlockAllLevelsid" };
        Assert.Equal(ids.Select(Id), Failed());
    }
}
