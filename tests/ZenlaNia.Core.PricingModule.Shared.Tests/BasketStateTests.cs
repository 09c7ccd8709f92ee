/*
 * Checks that a priced basket held through IBasketState reports each assignment to its watcher, in
 * order, and keeps the last value assigned.
 */
using ZenlaNia.Core.BasketModule.Api.Models;
using ZenlaNia.Core.PricingModule.Shared.Models;
using ZenlaNia.Core.Shared.Client.StateManagement;

namespace ZenlaNia.Core.PricingModule.Shared.Tests
{
    /// <summary>
    /// The priced basket held as client state.
    /// </summary>
    public class BasketStateTests
    {
        /// <summary>
        /// Gives the test its own IBasketState implementation, starting from an empty State.
        /// </summary>
        private class BasketState : IBasketState
        {
            public State<PricedBasket> PricedBasket { get; set; } = new State<PricedBasket>();
        }

        [Fact]
        public void SettingTheBasketTellsTheWatcherEachTime()
        {
            IBasketState state = new BasketState();
            var seen = new List<PricedBasket>();
            // The method group appends every value passed to Changed.
            state.PricedBasket.Changed += seen.Add;
            var first = new PricedBasket();
            var second = new PricedBasket();

            state.PricedBasket.Value = first;
            state.PricedBasket.Value = second;

            // Both assignments are recorded in order, which shows that Changed fires on every set.
            Assert.Equal(new[] { first, second }, seen);
            Assert.Same(second, state.PricedBasket.Value);
        }
    }
}
