/*
 * Unit price is the base price plus the sum of modifiers; null modifiers add zero.
 */
namespace ZenlaNia.Core.PricingModule
{
    public class PriceInfo
    {
        public string Source { get; set; }

        public Amount BasePrice { get; set; }

        public List<Amount> Modifiers { get; set; }

        public decimal UnitPrice => BasePrice.Value + (Modifiers?.Sum(s => s.Value) ?? 0);
    }
}
