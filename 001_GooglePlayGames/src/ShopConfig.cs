namespace Configs
{
    /// <summary>
    /// A shop item (ShopConfig table). ItemID is the store product id ("prefix_coins" for coin packs);
    /// Type 1 is coins, 2 removes ads; Price is "C" and a whole cash amount.
    /// </summary>
    public class ShopConfig
    {
        public string ID;
        public string ItemID;
        public long Type;
        public string Price;
        public string Icon;
        public string Name;
    }
}
