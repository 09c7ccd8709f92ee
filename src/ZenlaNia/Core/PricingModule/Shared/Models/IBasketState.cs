/*
 * Exposes the priced basket as state, alongside the members inherited from IStateMonitor.
 */
using ZenlaNia.Core.BasketModule.Api.Models;
using ZenlaNia.Core.Shared.Client.StateManagement;

namespace ZenlaNia.Core.PricingModule.Shared.Models
{
    public interface IBasketState : IStateMonitor
    {
        State<PricedBasket> PricedBasket { get; set; }
    }
}
