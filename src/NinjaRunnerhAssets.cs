using System.Collections.Generic;
using Soomla.Store;

/// <summary>
/// Store catalogue handed to Soomla; every item ID below must match the IDs other scripts pass to
/// StoreInventory.
/// </summary>
public class NinjaRunnerhAssets : IStoreAssets
{
	/// <summary>
	/// Soomla compares this version to decide whether to refresh stored metadata, so raise it after
	/// changing items or prices.
	/// </summary>
	public int GetVersion() { return 0; }

	/// <summary>
	/// Every currency referenced by a pack or a virtual-item price must be listed here, or lookups
	/// by that ID fail.
	/// </summary>
	public VirtualCurrency[] GetCurrencies() { return new VirtualCurrency[]{COIN_CURRENCY,GEM_CURRENCY}; }

	/// <summary>
	/// Each pack's associated single-use good must also be registered here, since a pack only gives
	/// units of a good it can resolve.
	/// </summary>
	public Soomla.Store.VirtualGood[] GetGoods() { return new Soomla.Store.VirtualGood[]{HUGE_SWIG,HUGE_SWIG_30_PACK,DOUBLE_BURGER,DOUBLE_BURGER_50_PACK,CHOCOLATE_DONUT,CHOCOLATE_DONUT_40_PACK,PIZZA,PIZZA_80_PACK,COFFEE,COFFEE_100_PACK,RIBS,RIBS_150_PACK,MULTIPLIER,MULTIPLIER_DAILY,HEAD_START,HEADSTART_DAILY,POWER_UPS_20,POWER_UPS_40,POWER_UPS_100,DOUBLE_COINS}; }

	/// <summary>
	/// Packs bought with real money; their product IDs must exist with the app store under the same
	/// strings.
	/// </summary>
	public VirtualCurrencyPack[] GetCurrencyPacks() { return new VirtualCurrencyPack[]{COINS_2000_PACK,COINS_5000_PACK,COINS_12000_PACK,COINS_28000_PACK,COINS_60000_PACK,GEMS_10_PACK,GEMS_20_PACK,GEMS_50_PACK,GEMS_100_PACK,GEMS_500_PACK}; }

    /* Virtual Categories */
	public VirtualCategory[] GetCategories() { return new VirtualCategory[]{GENERAL_CATEGORY}; }

    /// <summary>
    /// Stored balances are keyed by this string, so renaming it orphans every player's existing
    /// gems.
    /// </summary>
    public const string GEM_CURRENCY_ITEM_ID = "currency_gem";

    public static VirtualCurrency GEM_CURRENCY = new VirtualCurrency(
        "Gems",																// Name
        "",																// Description
        NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID       						// Item ID
        );

    /// <summary>
    /// Coin balance key; StartingObject and collectableItems read balances by item ID, so keep it
    /// stable.
    /// </summary>
    public const string COIN_CURRENCY_ITEM_ID = "currency_coin";

    public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
        "Coins",																// Name
        "",																// Description
        NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID       						// Item ID
        );

    /// <summary>
    /// Market product ID doubles as the Soomla item ID, so it has to match the store listing
    /// exactly.
    /// </summary>
    public const string COINS_2000_PACK_PRODUCT_ID = "coins_2000_pack";

    public static VirtualCurrencyPack COINS_2000_PACK = new VirtualCurrencyPack(
        "2000 Coins",                                                         // Name
        "Do you need some cash?",                                                  // Description
        NinjaRunnerhAssets.COINS_2000_PACK_PRODUCT_ID,                        // Item ID
        2000,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.COINS_2000_PACK_PRODUCT_ID, 0.99)		// Purchase type and value
        );

    public const string COINS_5000_PACK_PRODUCT_ID = "coins_5000_pack";

    public static VirtualCurrencyPack COINS_5000_PACK = new VirtualCurrencyPack(
        "5000 Coins",                                                         // Name
        "Do you need some cash?",                                                  // Description
        NinjaRunnerhAssets.COINS_5000_PACK_PRODUCT_ID,                        // Item ID
        5000,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.COINS_5000_PACK_PRODUCT_ID, 1.99)		// Purchase type and value
        );

    public const string COINS_12000_PACK_PRODUCT_ID = "coins_12000_pack";

    public static VirtualCurrencyPack COINS_12000_PACK = new VirtualCurrencyPack(
        "12000 Coins",                                                         // Name
        "Do you need some cash?",                                                  // Description
        NinjaRunnerhAssets.COINS_12000_PACK_PRODUCT_ID,                        // Item ID
        12000,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.COINS_12000_PACK_PRODUCT_ID, 3.99)		// Purchase type and value
        );

    public const string COINS_28000_PACK_PRODUCT_ID = "coins_28000_pack";

    public static VirtualCurrencyPack COINS_28000_PACK = new VirtualCurrencyPack(
        "28000 Coins",                                                         // Name
        "Do you need some cash?",                                                  // Description
        NinjaRunnerhAssets.COINS_28000_PACK_PRODUCT_ID,                        // Item ID
        28000,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.COINS_28000_PACK_PRODUCT_ID, 7.99)		// Purchase type and value
        );

    public const string COINS_60000_PACK_PRODUCT_ID = "coins_60000_pack";

    /// <summary>
    /// Largest coin pack: 60000 for 15.99, about 3752 coins per unit of price versus 2020 for the
    /// 2000 pack.
    /// </summary>
    public static VirtualCurrencyPack COINS_60000_PACK = new VirtualCurrencyPack(
        "60000 Coins",                                                         // Name
        "Do you need some cash?",                                                  // Description
        NinjaRunnerhAssets.COINS_60000_PACK_PRODUCT_ID,                        // Item ID
        60000,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.COINS_60000_PACK_PRODUCT_ID, 15.99)		// Purchase type and value
        );

    /// <summary>
    /// Gem packs also reuse the product ID as the item ID.
    /// </summary>
    public const string GEMS_10_PACK_PRODUCT_ID = "gems_10_pack";

    public static VirtualCurrencyPack GEMS_10_PACK = new VirtualCurrencyPack(
        "10 Gems",                                                         // Name
        "Shiny gems!",                                                  // Description
        NinjaRunnerhAssets.GEMS_10_PACK_PRODUCT_ID,                        // Item ID
        10,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.GEMS_10_PACK_PRODUCT_ID, 1.99)		// Purchase type and value
        );

    public const string GEMS_20_PACK_PRODUCT_ID = "gems_20_pack";

    public static VirtualCurrencyPack GEMS_20_PACK = new VirtualCurrencyPack(
        "20 Gems",                                                         // Name
        "Shiny gems!",                                                  // Description
        NinjaRunnerhAssets.GEMS_20_PACK_PRODUCT_ID,                        // Item ID
        20,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.GEMS_20_PACK_PRODUCT_ID, 3.78)		// Purchase type and value
        );

    public const string GEMS_50_PACK_PRODUCT_ID = "gems_50_pack";

    public static VirtualCurrencyPack GEMS_50_PACK = new VirtualCurrencyPack(
        "50 Gems",                                                         // Name
        "Shiny gems!",                                                  // Description
        NinjaRunnerhAssets.GEMS_50_PACK_PRODUCT_ID,                        // Item ID
        50,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.GEMS_50_PACK_PRODUCT_ID, 7.48)		// Purchase type and value
        );

    public const string GEMS_100_PACK_PRODUCT_ID = "gems_100_pack";

    public static VirtualCurrencyPack GEMS_100_PACK = new VirtualCurrencyPack(
        "100 Gems",                                                         // Name
        "Shiny gems!",                                                  // Description
        NinjaRunnerhAssets.GEMS_100_PACK_PRODUCT_ID,                        // Item ID
        100,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.GEMS_100_PACK_PRODUCT_ID, 13.98)		// Purchase type and value
        );

    public const string GEMS_500_PACK_PRODUCT_ID = "gems_500_pack";

    /// <summary>
    /// 500 gems for 43.31 is about 11.5 gems per unit of price, against about 5 for the 10 pack.
    /// </summary>
    public static VirtualCurrencyPack GEMS_500_PACK = new VirtualCurrencyPack(
        "500 Gems",                                                         // Name
        "Shiny gems!",                                                  // Description
        NinjaRunnerhAssets.GEMS_500_PACK_PRODUCT_ID,                        // Item ID
        500,                                                                     // Number of currencies in the pack
        NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                                         // The currency associated with this pack
        new PurchaseWithMarket(NinjaRunnerhAssets.GEMS_500_PACK_PRODUCT_ID, 43.31)		// Purchase type and value
        );

    /// <summary>
    /// Lifetime good: bought once and kept, so its balance is 0 or 1.
    /// </summary>
    public const string DOUBLE_COINS_ITEM_ID  = "double_coins";

    /// <summary>
    /// Costs 30 gems and is paid from the gem balance rather than through the market.
    /// </summary>
    public static VirtualGood DOUBLE_COINS = new LifetimeVG(
        "Double coins",											// Name
        "Lifetime!!!",                                              // Description
        NinjaRunnerhAssets.DOUBLE_COINS_ITEM_ID,					// Item ID
        new PurchaseWithVirtualItem(                                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,				// The ID of the item used to pay
            30)	// The price of the good in the given item
        );

    /// <summary>
    /// The three power-up tiers are separate lifetime goods with separate IDs, so owning one
    /// doesn't mark the others as owned.
    /// </summary>
    public const string POWER_UP_20_ITEM_ID = "power_up_20";

    public static VirtualGood POWER_UPS_20 = new LifetimeVG(
        "Power ups",                                             // Name
        "Spawn 20% more frequent!!!",                                              // Description
        NinjaRunnerhAssets.POWER_UP_20_ITEM_ID,                    // Item ID
              new PurchaseWithVirtualItem(                               // Purchase Type (with Virtual Item)
                  NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                  // The ID of the item used to pay
                  10)  // The price of the good in the given item
          );

    public const string POWER_UP_40_ITEM_ID = "power_up_40";

    public static VirtualGood POWER_UPS_40 = new LifetimeVG(
        "Power ups",                                             // Name
        "Spawn 40% more frequent!!!",                                              // Description
        NinjaRunnerhAssets.POWER_UP_40_ITEM_ID,                    // Item ID
              new PurchaseWithVirtualItem(                               // Purchase Type (with Virtual Item)
                  NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                  // The ID of the item used to pay
                  25)  // The price of the good in the given item
          );

    public const string POWER_UP_100_ITEM_ID = "power_up_100";

    public static VirtualGood POWER_UPS_100 = new LifetimeVG(
        "Power ups",                                             // Name
        "Spawn 100% more frequent!!!",                                              // Description
        NinjaRunnerhAssets.POWER_UP_100_ITEM_ID,                    // Item ID
              new PurchaseWithVirtualItem(                               // Purchase Type (with Virtual Item)
                  NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,                  // The ID of the item used to pay
                  50)  // The price of the good in the given item
          );

    /// <summary>
    /// StartingHeadStart sets this same literal, "head_start", as its ItemId, so both strings have
    /// to change together.
    /// </summary>
    public const string HEAD_START_ITEM_ID = "head_start";

    /// <summary>
    /// Single-use good: the balance counts units, and StartingObject spends one per use.
    /// </summary>
    public static VirtualGood HEAD_START = new SingleUseVG(
        "Head start",								// Name
        "Fly on the start",                         // Description
        NinjaRunnerhAssets.HEAD_START_ITEM_ID,		// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            3000)	// The price of the good in the given item
          );

    /// <summary>
    /// StartingMultiplier uses the literal "multiplier" as its ItemId and adds 7 per use, matching
    /// the description.
    /// </summary>
    public const string MULTIPLIER_ITEM_ID = "multiplier";

    public static VirtualGood MULTIPLIER = new SingleUseVG(
        "Multiplier",								// Name
        "Just +7 multiplier",                         // Description
        NinjaRunnerhAssets.MULTIPLIER_ITEM_ID,		// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            3000)	// The price of the good in the given item
          );

    /// <summary>
    /// Food items are also collected during runs through collectableItems, which raises this
    /// balance by one per pickup.
    /// </summary>
    public const string HUGE_SWIG_ITEM_ID = "huge_swig";

    public static VirtualGood HUGE_SWIG = new SingleUseVG(
        "Huge swig",								// Name
        "One huge swig please",						// Description
        NinjaRunnerhAssets.HUGE_SWIG_ITEM_ID,       // Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            600)	// The price of the good in the given item
          );

    public const string HUGE_SWIG_30_PACK_ITEM_ID = "huge_swig_30_pack";

    /// <summary>
    /// A pack gives 30 units of the associated good, so buying it raises the huge swig balance by
    /// 30 for 50 gems.
    /// </summary>
    public static VirtualGood HUGE_SWIG_30_PACK = new SingleUsePackVG(
        NinjaRunnerhAssets.HUGE_SWIG_ITEM_ID,						// Associated goodItemId
            30,											// Number of goods in the pack
        "30 huge swigs",							// Name
        "Enough to unlock new character",						// Description
        NinjaRunnerhAssets.HUGE_SWIG_30_PACK_ITEM_ID,						// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            50)	// The price of the good in the given item
          );

    public const string DOUBLE_BURGER_ITEM_ID = "double_burger";

    public static VirtualGood DOUBLE_BURGER = new SingleUseVG(
        "Double burger",								// Name
        "One double burger please",						// Description
        NinjaRunnerhAssets.DOUBLE_BURGER_ITEM_ID,       // Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            700)	// The price of the good in the given item
          );

    public const string DOUBLE_BURGER_50_PACK_ITEM_ID = "double_burger_50_pack";

    public static VirtualGood DOUBLE_BURGER_50_PACK = new SingleUsePackVG(
        NinjaRunnerhAssets.DOUBLE_BURGER_ITEM_ID,						// Associated goodItemId
            50,											// Number of goods in the pack
        "50 double burgers",							// Name
        "Enough to unlock new character",						// Description
        NinjaRunnerhAssets.DOUBLE_BURGER_50_PACK_ITEM_ID,						// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            50)	// The price of the good in the given item
          );

    public const string CHOCOLATE_DONUT_ITEM_ID = "chocolate_donut";

    public static VirtualGood CHOCOLATE_DONUT = new SingleUseVG(
        "Chocolate donut",								// Name
        "One chocolate donut please",						// Description
        NinjaRunnerhAssets.CHOCOLATE_DONUT_ITEM_ID,       // Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            800)	// The price of the good in the given item
          );

    /// <summary>
    /// Stored balances depend on this exact spelling, so correcting it would orphan existing
    /// purchases.
    /// </summary>
    public const string CHOCOLATE_DONUT_40_PACK_ITEM_ID = "chcolate_donut_40_pack";

    public static VirtualGood CHOCOLATE_DONUT_40_PACK = new SingleUsePackVG(
        NinjaRunnerhAssets.CHOCOLATE_DONUT_ITEM_ID,						// Associated goodItemId
            40,											// Number of goods in the pack
        "40 chocolate donuts",							// Name
        "Enough to unlock new character",						// Description
        NinjaRunnerhAssets.CHOCOLATE_DONUT_40_PACK_ITEM_ID,						// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            50)	// The price of the good in the given item
          );

    public const string PIZZA_ITEM_ID = "pizza";

    public static VirtualGood PIZZA = new SingleUseVG(
        "Pizza",								// Name
        "One pizza please",						// Description
        NinjaRunnerhAssets.PIZZA_ITEM_ID,       // Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            900)	// The price of the good in the given item
          );

    public const string PIZZA_80_PACK_ITEM_ID = "pizza_80_pack";

    public static VirtualGood PIZZA_80_PACK = new SingleUsePackVG(
        NinjaRunnerhAssets.PIZZA_ITEM_ID,						// Associated goodItemId
            80,											// Number of goods in the pack
        "80 pizzas",							// Name
        "Enough to unlock new character",						// Description
        NinjaRunnerhAssets.PIZZA_80_PACK_ITEM_ID,						// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            50)  // The price of the good in the given item
          );

    /// <summary>
    /// Players' coffee balances are keyed by this exact string; changing it loses them.
    /// </summary>
    public const string COFFEE_ITEM_ID = "coffe";

    public static VirtualGood COFFEE = new SingleUseVG(
        "Coffee",								// Name
        "One coffee please",						// Description
        NinjaRunnerhAssets.COFFEE_ITEM_ID,       // Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            1000)	// The price of the good in the given item
          );

    public const string COFFEE_100_PACK_ITEM_ID = "coffe_100_pack";

    public static VirtualGood COFFEE_100_PACK = new SingleUsePackVG(
        NinjaRunnerhAssets.COFFEE_ITEM_ID,						// Associated goodItemId
            100,											// Number of goods in the pack
        "100x coffee",							// Name
        "Enough to unlock new character",						// Description
        NinjaRunnerhAssets.COFFEE_100_PACK_ITEM_ID,						// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            50)	// The price of the good in the given item
          );

    public const string RIBS_ITEM_ID = "ribs";

    public static VirtualGood RIBS = new SingleUseVG(
        "Ribs",								// Name
        "One ribs please",						// Description
        NinjaRunnerhAssets.RIBS_ITEM_ID,       // Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.COIN_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            1100)	// The price of the good in the given item
          );

    public const string RIBS_150_PACK_ITEM_ID = "ribs_150_pack";

    /// <summary>
    /// All food packs cost 50 gems whatever their size; 150 ribs would cost 165000 coins bought one
    /// by one.
    /// </summary>
    public static VirtualGood RIBS_150_PACK = new SingleUsePackVG(
        NinjaRunnerhAssets.RIBS_ITEM_ID,						// Associated goodItemId
            150,											// Number of goods in the pack
        "150x ribs",							// Name
        "Enough to unlock new character",						// Description
        NinjaRunnerhAssets.RIBS_150_PACK_ITEM_ID,						// Item ID
        new PurchaseWithVirtualItem(                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,	// The ID of the item used to pay
            50)	// The price of the good in the given item
          );


    /// <summary>
    /// A lifetime good that marks the daily multiplier as owned; no daily grant happens in this
    /// file.
    /// </summary>
    public const string MULTIPLIER_DAILY_ITEM_ID = "multiplier_daily_item";

    public static VirtualGood MULTIPLIER_DAILY = new LifetimeVG(
        "Daily multiplier",										// Name
        "One +7 multiplier daily",                                              // Description
        NinjaRunnerhAssets.MULTIPLIER_DAILY_ITEM_ID,					// Item ID
        new PurchaseWithVirtualItem(                                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,				// The ID of the item used to pay
            20)	// The price of the good in the given item
        );

    public const string HEADSTART_DAILY_ITEM_ID = "headstart_daily_item";

    public static VirtualGood HEADSTART_DAILY = new LifetimeVG(
        "Daily headstart",										// Name
        "One headstart daily",                                              // Description
        NinjaRunnerhAssets.HEADSTART_DAILY_ITEM_ID,					// Item ID
        new PurchaseWithVirtualItem(                                // Purchase Type (with Virtual Item)
            NinjaRunnerhAssets.GEM_CURRENCY_ITEM_ID,				// The ID of the item used to pay
            20)	// The price of the good in the given item
        );

    /** Virtual Categories **/

    public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
        "General", new List<string>(new string[]{})
        );


    /// <summary>
    /// Flat list of everything purchasable; items added to the catalogue must be added here too, or
    /// callers of this list won't see them.
    /// </summary>
    public Soomla.Store.PurchasableVirtualItem[] getAllItems()
    {
        return new Soomla.Store.PurchasableVirtualItem[]{
		COINS_2000_PACK,COINS_5000_PACK,COINS_12000_PACK,COINS_28000_PACK,COINS_60000_PACK,GEMS_10_PACK,GEMS_20_PACK,GEMS_50_PACK,GEMS_100_PACK,GEMS_500_PACK,POWER_UPS_20,POWER_UPS_40,POWER_UPS_100,MULTIPLIER,MULTIPLIER_DAILY,HEAD_START,HEADSTART_DAILY,DOUBLE_COINS,HUGE_SWIG,HUGE_SWIG_30_PACK,DOUBLE_BURGER,DOUBLE_BURGER_50_PACK,CHOCOLATE_DONUT,CHOCOLATE_DONUT_40_PACK,PIZZA,PIZZA_80_PACK,COFFEE,COFFEE_100_PACK,RIBS,RIBS_150_PACK
	    };
    }

}
