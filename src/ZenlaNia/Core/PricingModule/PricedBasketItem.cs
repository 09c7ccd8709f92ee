/*
 * Pairs a basket item with the price information computed for it.
 */
using ZenlaNia.Core.BasketModule;

namespace ZenlaNia.Core.PricingModule
{
    public class PricedBasketItem
    {
        public IBasketItem Item { get; set; }

        public PriceInfo Price { get; set; }
    }
}
