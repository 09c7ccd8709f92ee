/*
 * Builds a two-line priced basket and stores it through a State wrapper, so the handler subscribed
 * beforehand reports the change. It then reads the basket's computed totals, tax figures and sale
 * check back out of that state and prints the money values to two decimal places.
 */
using ZenlaNia.Core.BasketModule.Api.Models;
using ZenlaNia.Core.PricingModule;
using ZenlaNia.Core.PricingModule.Shared.Models;
using ZenlaNia.Core.PricingModule.Validation;
using ZenlaNia.Core.Shared.Client.StateManagement;

namespace BasketTotals
{
    /// <summary>
    /// The client's own basket state.
    /// </summary>
    public class BasketState : IBasketState
    {
        public State<PricedBasket> PricedBasket { get; set; } = new State<PricedBasket>();
    }

    /// <summary>
    /// Prices a two-line basket, holds it as client state and prints its totals.
    /// </summary>
    public static class Program
    {
        private static Amount Amt(decimal value, string source) => new Amount { Value = value, Source = source };

        /// <summary>
        /// Builds a line that holds one item, whose unit price is the base price plus the single
        /// modifier. The line also gets one line modifier and one Additional tax.
        /// </summary>
        private static PricedBasketLine Line(string id, decimal basePrice, decimal modifier, int quantity, decimal lineModifier, decimal tax) => new PricedBasketLine
        {
            Id = id,
            Quantity = quantity,
            Items = { new PricedBasketItem { Price = new PriceInfo { BasePrice = Amt(basePrice, "price"), Modifiers = new List<Amount> { Amt(modifier, "discount") } } } },
            LineModifiers = { Amt(lineModifier, "charge") },
            TaxInfo = { new TaxInfo { Status = TaxInfoStatus.Additional, Amount = Amt(tax, "tax") } },
        };

        public static void Main()
        {
            var state = new BasketState();
            // This must be attached before Value is set at the next step, because State raises
            // Changed only at assignment time. Here it prints "2 lines".
            state.PricedBasket.Changed += b => Console.WriteLine($"Basket state changed: {b.Lines.Count} lines");

            state.PricedBasket.Value = new PricedBasket
            {
                // 2 x (10.00 - 1.50) - 1.00 = 16.00, and 3 x (4.99 + 0.26) + 0.25 = 16.00
                Lines = { Line("1", 10.00m, -1.50m, 2, -1.00m, 1.125m), Line("2", 4.99m, 0.26m, 3, 0.25m, 1.125m) },
                BasketModifiers = { Amt(-2.00m, "discount") },
                TaxInfo =
                {
                    new TaxInfo { Status = TaxInfoStatus.Included, Amount = Amt(0.75m, "tax") },
                    new TaxInfo { Status = TaxInfoStatus.Additional, Amount = Amt(1.50m, "tax") },
                },
                ValidationWarnings = { new BasketValidationError { Type = "stock", Message = "Low stock on line 2" } },
            };

            var basket = state.PricedBasket.Value;
            Console.WriteLine($"Lines subtotal:     {basket.LinesSubtotal:0.00}");
            Console.WriteLine($"Total:              {basket.Total:0.00}");
            // Basket taxes of both statuses are counted, as the pricing tests show for
            // RoundedTaxAmount: 0.75 + 1.50 = 2.25.
            Console.WriteLine($"Rounded tax:        {basket.RoundedTaxAmount:0.00}");
            // Each line's 1.125 rounds half away from zero to 1.13, so the line taxes sum to 2.26.
            // Against the basket's 2.25, the delta is -0.01, as in the pricing tests.
            Console.WriteLine($"Tax rounding delta: {basket.TaxRoundingDelta:0.00}");
            // Prints True: the basket has lines and carries only a warning, and warnings do not
            // block a sale.
            Console.WriteLine($"Can sell basket:    {basket.CanSellBasket}");
        }
    }
}
