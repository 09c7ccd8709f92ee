namespace ZenlaNia.Core.PricingModule.Validation
{
    /// <summary>
    /// One message with a free-text type, used for errors and warnings.
    /// </summary>
    public class BasketValidationError
    {
        // error message
        public string Message;

        // error type
        public string Type;
    }
}
