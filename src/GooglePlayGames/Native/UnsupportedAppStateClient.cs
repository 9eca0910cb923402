namespace GooglePlayGames.Native
{
    using System;
    using GooglePlayGames.BasicApi.SavedGame;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;

    /// <summary>
    /// An unsupported app state client. Used when no GPG API is available to actually
    /// handle states. This class implements the AppStateClient interface by throwing exceptions
    /// </summary>
    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            // The message is checked at construction, so every later call throws with a non-null
            // message.
            mMessage = Misc.CheckNotNull(message);
        }

        /// <summary>
        /// Loads the state with the specified slot, if exists in the store
        /// </summary>
        /// <param name="slot">slot in which state is stored</param>
        /// <param name="listener">listener to receive callback</param>
        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            // This always throws; the listener is never called.
            throw new System.NotImplementedException(mMessage);
        }

        /// <summary>
        /// Updates the state at the specified slot
        /// </summary>
        /// <param name="slot">slot in which state is stored</param>
        /// <param name="data">state data to store</param>
        /// <param name="listener">listener to receive callback</param>
        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            // This throws before anything is stored, so no data is kept and the listener is never
            // called.
            throw new System.NotImplementedException(mMessage);
        }
    } // class UnsupportedAppStateClient
} // namespace GooglePlayGames.Native
