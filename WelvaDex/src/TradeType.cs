/*
 * Names a trade's currency or payment kind; None is -1.
 */
namespace WelvaDex
{
    public enum TradeType
    {
        None = -1,
        Gold = 0,
        Gem = 1,
        Bone = 2,
        Pay = 3,
        Item = 4,
        Mileage = 5,
    }
}
