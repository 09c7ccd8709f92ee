namespace ZenlaNia.Core.PricingModule
{
    /// <summary>
    /// Signed value with its origin, used for prices, modifiers and taxes alike.
    /// </summary>
    public class Amount
    {
        /// <summary>
        /// Source of this property when added as a modifier.  For example,
        /// a price, when added as a modifier would have a source of 'price'.
        /// A discount when added as a modifier would have a source of 'discount'.  This allows callers to
        /// know where each type of modifier came from.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Opaque type that can link the provider of the price.  For example, Discounts may
        /// have a discount id from the originating system.  The callers would know how to interpret
        /// that value for subsequent lookups if they want more information about the discount source.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// The actual amount.  If the Source is a Price, this value will be the
        /// actual price of the Item.  If it's an additional charge like tax, this
        /// would be the amount of the Tax
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// Optional collection of formatted values.  The first item in the collection is the
        /// default value most commonly used, following items could be used for alternate presentations.
        /// the values are client defined.  For example: perhaps a 'large' presentation might prefer
        /// '$ 23.45' where a small presentation might prefer '$ 23.45 USD" while yet another presentation
        /// says to put the currency code first : 'USD $ 23.45'
        /// These are populated when other providers handle displaying the amount, and APIs can then chose
        /// which amounts they'd like to return instead of direct raw values
        /// </summary>
        public List<string> DisplayValues { get; set; }
    }
}
