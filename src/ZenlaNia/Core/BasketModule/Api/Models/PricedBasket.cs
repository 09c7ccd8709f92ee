/*
 * Derives a priced basket's totals on read from its lines, basket modifiers and tax entries,
 * rounding tax to two places away from zero; sellability joins line-level and basket-level
 * validation errors.
 */
using ZenlaNia.Core.PricingModule;
using ZenlaNia.Core.PricingModule.Validation;

namespace ZenlaNia.Core.BasketModule.Api.Models
{
    public class PricedBasket
    {
        /// <summary>
        /// Lines whose LineTotal is null add nothing, since the nullable Sum skips nulls.
        /// </summary>
        public decimal LinesSubtotal => Lines?.Sum(s => s.LineTotal) ?? 0m;

        public decimal TotalBeforeAdditionalTaxes => LinesSubtotal + BasketModifiers.Sum(s => s.Value);

        public List<IBasketContext> ContextItems { get; set; } = new List<IBasketContext>();

        public List<PricedBasketLine> Lines { get; set; } = new List<PricedBasketLine>();

        public List<Amount> BasketModifiers { get; set; } = new List<Amount>();

        public List<TaxInfo> TaxInfo { get; set; } = new List<TaxInfo>();

        public List<BasketValidationError> ValidationErrors { get; set; } = new List<BasketValidationError>();

        public List<BasketValidationError> ValidationWarnings { get; set; } = new List<BasketValidationError>();

        public decimal RoundedTaxAmount => Math.Round(this.TaxInfo.Sum(t => t.Amount?.Value ?? 0), 2, MidpointRounding.AwayFromZero);

        public decimal LineRoundedTaxAmountTotal => Lines?.Sum(l => l.RoundedTaxAmount) ?? 0m;

        /// <summary>
        /// Example: basket tax of 0.01 against two lines each taxed 0.005 (each rounding to 0.01)
        /// gives -0.01.
        /// </summary>
        public decimal TaxRoundingDelta => RoundedTaxAmount - LineRoundedTaxAmountTotal;

        /// <summary>
        /// Only Additional taxes are added; Included entries leave the total unchanged.
        /// </summary>
        public decimal Total => Math.Round(TotalBeforeAdditionalTaxes + this.TaxInfo.Where(p => p.Status == TaxInfoStatus.Additional).Sum(s => s.Amount?.Value ?? 0), 2, MidpointRounding.AwayFromZero);

        /// <summary>
        /// An empty basket is never sellable.
        /// </summary>
        public bool CanSellBasket => Lines.Any() && Lines.All(p => p.CanSell) && !ValidationErrors.Any();
    }

    public class TaxInfo
    {
        public TaxInfoStatus Status { get; set; }
        public Amount Amount { get; set; }
    }

    public enum TaxInfoStatus
    {
        Included,
        Additional
    }
}
