namespace ZenlaNia.Core.BasketModule
{
    /// <summary>
    /// An item of the basket, as the basket module knows it; a PricedBasketItem pairs it with its price.
    /// </summary>
    public interface IBasketItem
    {
    }
}
