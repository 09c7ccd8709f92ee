namespace ZenlaNia.Core.PricingModule.Models
{
    /// <summary>
    /// Amount intended for the single line whose Id matches LineId.
    /// </summary>
    public class LineModifierInfo
    {
        public string Source { get; set; }

        /// <summary>
        /// A Line Id that a line modifier can apply to.
        /// </summary>
        public string LineId { get; set; }

        public Amount Amount { get; set; }
    }
}
