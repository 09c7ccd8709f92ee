using ZenlaNia.Core.BasketModule;
using ZenlaNia.Core.BasketModule.Api.Models;
using ZenlaNia.Core.PricingModule.Validation;

namespace ZenlaNia.Core.PricingModule
{
    /// <summary>
    /// One priced basket line: its items times the quantity, plus line modifiers, taxes and
    /// validation messages.
    /// </summary>
    public class PricedBasketLine
    {
        /// <summary>
        /// The pass through id of the line, for lookups, or pass through.  This
        /// doesn't neccessarily change.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The line number of the item.  This can be used against basket.
        /// As items are removed, the line numbers on items can be recalculated.
        /// This particular item should ALWAYS match the location in the Items/Lines list
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// The Quantity.  This should match the value in the original basket request.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// The sum of the item unit prices times the quantity, or null when there are no items
        /// or any item has no price.
        /// </summary>
        public decimal? ItemsSubtotal => Items.Any() && Items.All(p => p.Price != null) ? Items.Sum(s => s.Price?.UnitPrice * Quantity) : null;

        /// <summary>
        /// The modifiers on the line.  These represent taxes or other
        /// charges specific to this line.  Not charges that apply to the whole basket
        /// </summary>
        public List<Amount> LineModifiers { get; set; } = new List<Amount>();

        /// <summary>
        /// The ultimate total, based on the ItemsSubtotal, and any line-level adjustments
        /// </summary>
        public decimal? LineTotal => ItemsSubtotal + LineModifiers.Sum(s => s.Value);

        /// <summary>
        /// Any items that are a part of this line level charge.
        /// This could be a basket of items, multiple items of the same type,
        /// whatever the user wants to add.
        /// </summary>
        public List<PricedBasketItem> Items { get; set; } = new List<PricedBasketItem>();

        public List<IBasketContext> ContextItems { get; set; } = new List<IBasketContext>();

        public List<TaxInfo> TaxInfo { get; set; } = new List<TaxInfo>();

        public List<BasketValidationError> ValidationErrors { get; set; } = new List<BasketValidationError>();

        public List<BasketValidationError> ValidationWarnings { get; set; } = new List<BasketValidationError>();

        /// <summary>
        /// Rounded per line, so summing these across lines can differ from the basket's rounded
        /// tax, which is TaxRoundingDelta.
        /// </summary>
        public decimal RoundedTaxAmount => Math.Round(this.TaxInfo.Sum(t => t.Amount?.Value ?? 0), 2, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Only errors block the line; warnings do not.
        /// </summary>
        public bool CanSell => !this.ValidationErrors.Any();
    }
}
