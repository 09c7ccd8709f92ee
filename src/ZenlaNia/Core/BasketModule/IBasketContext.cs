namespace ZenlaNia.Core.BasketModule
{
    /// <summary>
    /// Context that the basket module attaches to a basket or to one of its lines.
    /// </summary>
    public interface IBasketContext
    {
    }
}
