namespace ZenlaNia.Core.Shared.Client.StateManagement
{
    /// <summary>
    /// One value held as client state; its watchers are told the new value each time it is set.
    /// </summary>
    public class State<T>
    {
        private T value;

        /// <summary>
        /// Raised with the new value each time Value is set.
        /// </summary>
        public event Action<T> Changed;

        /// <summary>
        /// The held value; setting it raises Changed.
        /// </summary>
        public T Value
        {
            get => value;
            set
            {
                this.value = value;
                Changed?.Invoke(value);
            }
        }
    }
}
