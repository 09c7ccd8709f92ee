/*
 * Exercises the computed pricing properties of priced baskets, lines and items. Small builders
 * assemble the models, and each test then asserts derived values: unit price, line subtotal and
 * total, basket totals, tax rounding, the gap between basket tax and rounded line taxes, and
 * whether a line or basket can be sold.
 */
using ZenlaNia.Core.BasketModule.Api.Models;
using ZenlaNia.Core.PricingModule.Validation;

namespace ZenlaNia.Core.PricingModule.Shared.Tests
{
    /// <summary>
    /// Prices, line and basket totals, tax rounding and the can-sell rules.
    /// </summary>
    public class PricingTests
    {
        /// <summary>
        /// Leaves Source unset, since none of these tests reads it.
        /// </summary>
        private static Amount Amt(decimal value) => new Amount { Value = value };

        /// <summary>
        /// Each modifier becomes its own Amount, and with no modifiers the list is empty.
        /// </summary>
        private static PricedBasketItem Item(decimal basePrice, params decimal[] modifiers) =>
            new PricedBasketItem { Price = new PriceInfo { BasePrice = Amt(basePrice), Modifiers = modifiers.Select(Amt).ToList() } };

        private static PricedBasketLine Line(int quantity, params PricedBasketItem[] items) =>
            new PricedBasketLine { Quantity = quantity, Items = items.ToList() };

        private static TaxInfo Tax(TaxInfoStatus status, decimal value) => new TaxInfo { Status = status, Amount = Amt(value) };

        /// <summary>
        /// Warnings and errors get the same shape, so only the list an error is added to decides
        /// the outcome.
        /// </summary>
        private static BasketValidationError Error() => new BasketValidationError { Message = "m", Type = "t" };

        [Fact]
        public void UnitPriceAddsModifiersToBasePrice()
        {
            // The first case is 10.00 - 2.00 + 0.50 = 8.50. With no modifiers, the base price is
            // returned unchanged.
            Assert.Equal(8.50m, Item(10.00m, -2.00m, 0.50m).Price.UnitPrice);
            Assert.Equal(10.00m, new PriceInfo { BasePrice = Amt(10.00m) }.UnitPrice);
        }

        [Fact]
        public void LineTotalsMultiplyByQuantityAndAddLineModifiers()
        {
            var line = Line(3, Item(2.00m, 0.50m), Item(1.00m));
            line.LineModifiers.Add(Amt(-1.00m));

            // The items give 3 × (2.50 + 1.00) = 10.50, and the -1.00 line modifier brings the
            // line total to 9.50.
            Assert.Equal(10.50m, line.ItemsSubtotal);
            Assert.Equal(9.50m, line.LineTotal);
        }

        [Fact]
        public void LineTotalsAreNullWithoutItemsOrWithAnUnpricedItem()
        {
            var empty = Line(1);
            // An item without a Price makes the whole line unpriced, even next to a priced item.
            // Its LineTotal stays null despite the line modifier.
            var unpriced = Line(1, Item(2.00m), new PricedBasketItem());
            unpriced.LineModifiers.Add(Amt(1.00m));

            Assert.Null(empty.ItemsSubtotal);
            Assert.Null(unpriced.ItemsSubtotal);
            Assert.Null(unpriced.LineTotal);
        }

        [Fact]
        public void BasketTotalsSkipUnpricedLinesAndAddOnlyAdditionalTaxes()
        {
            var basket = new PricedBasket
            {
                Lines = { Line(2, Item(5.00m)), Line(1, new PricedBasketItem()) },
                BasketModifiers = { Amt(-1.00m) },
                TaxInfo = { Tax(TaxInfoStatus.Included, 4.00m), Tax(TaxInfoStatus.Additional, 0.125m), new TaxInfo { Status = TaxInfoStatus.Additional } },
            };

            // The unpriced second line is skipped, leaving 2 × 5.00. The basket modifier then
            // takes the total before additional taxes to 9.00.
            Assert.Equal(10.00m, basket.LinesSubtotal);
            Assert.Equal(9.00m, basket.TotalBeforeAdditionalTaxes);
            // The Included 4.00 is not added, and the tax without an Amount adds nothing, so 9.00
            // + 0.125 = 9.125 is expected as 9.13.
            Assert.Equal(9.13m, basket.Total);
        }

        [Fact]
        public void RoundedTaxRoundsTheSumHalfAwayFromZero()
        {
            var line = Line(1, Item(1.00m));
            line.TaxInfo.Add(Tax(TaxInfoStatus.Included, 2.000m));
            line.TaxInfo.Add(Tax(TaxInfoStatus.Additional, 0.345m));
            line.TaxInfo.Add(new TaxInfo());
            var basket = new PricedBasket { TaxInfo = { Tax(TaxInfoStatus.Additional, -2.345m), new TaxInfo() } };

            // Here both statuses count: 2.000 + 0.345 = 2.345 rounds to 2.35, where banker's
            // rounding would give 2.34. The basket's -2.345 rounds to -2.35.
            Assert.Equal(2.35m, line.RoundedTaxAmount);
            Assert.Equal(-2.35m, basket.RoundedTaxAmount);
        }

        [Fact]
        public void TaxRoundingDeltaComparesBasketTaxWithRoundedLineTaxes()
        {
            var first = Line(1, Item(1.00m));
            var second = Line(1, Item(1.00m));
            first.TaxInfo.Add(Tax(TaxInfoStatus.Additional, 0.125m));
            second.TaxInfo.Add(Tax(TaxInfoStatus.Additional, 0.125m));
            var basket = new PricedBasket
            {
                Lines = { first, second },
                TaxInfo = { Tax(TaxInfoStatus.Additional, 0.20m), Tax(TaxInfoStatus.Additional, 0.05m) },
            };

            // Each line's 0.125 is rounded to 0.13 before summing, giving 0.26.
            Assert.Equal(0.26m, basket.LineRoundedTaxAmountTotal);
            // The basket tax is 0.20 + 0.05 = 0.25, and 0.25 - 0.26 = -0.01.
            Assert.Equal(-0.01m, basket.TaxRoundingDelta);
        }

        [Fact]
        public void ErrorsBlockASaleAndWarningsDoNot()
        {
            var warned = Line(1, Item(1.00m));
            warned.ValidationWarnings.Add(Error());
            var failed = Line(1, Item(1.00m));
            failed.ValidationErrors.Add(Error());

            Assert.True(warned.CanSell);
            Assert.False(failed.CanSell);
            // A basket with no lines cannot be sold.
            Assert.False(new PricedBasket().CanSellBasket);
            Assert.True(new PricedBasket { Lines = { warned }, ValidationWarnings = { Error() } }.CanSellBasket);
            // A single failing line blocks the whole basket.
            Assert.False(new PricedBasket { Lines = { warned, failed } }.CanSellBasket);
            // A basket-level error blocks the sale even when every line can sell.
            Assert.False(new PricedBasket { Lines = { warned }, ValidationErrors = { Error() } }.CanSellBasket);
        }
    }
}
