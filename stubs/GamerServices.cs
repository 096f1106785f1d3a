// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices (Xbox LIVE: guide, trial,
// marketplace, sign-in). That service does not exist off the Xbox and is not rebuilt here; this
// holds only the members the game calls. The game is an unbought trial: nobody is signed in, no
// guide overlay opens, the marketplace buys nothing, and the one storage device is this machine.
using System;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        private static bool trialMode = true;

        /// <summary>
        /// True: the game runs as an unbought trial. Only SimulateTrialMode changes it.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return trialMode; }
        }

        /// <summary>
        /// XNA's own switch for trying the bought game; nothing in the program sets it.
        /// </summary>
        public static bool SimulateTrialMode
        {
            get { return trialMode; }
            set { trialMode = value; }
        }

        /// <summary>
        /// No guide overlay exists here.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// No marketplace exists here: nothing is bought.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        /// <summary>
        /// This machine has one storage device, so the selector completes at once.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            IAsyncResult result = new CompletedResult(state);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return new StorageDevice();
        }

        private class CompletedResult : IAsyncResult
        {
            private readonly object state;
            private readonly ManualResetEvent handle = new ManualResetEvent(true);

            public CompletedResult(object state)
            {
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return handle; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        /// <summary>
        /// Nobody is signed in here.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }

        public string Gamertag { get; protected set; }
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    public class SignedInGamer : Gamer
    {
        public static event EventHandler<SignedInEventArgs> SignedIn;
        public static event EventHandler<SignedOutEventArgs> SignedOut;

        public bool IsSignedInToLive { get; private set; }

        public GamerPrivileges Privileges { get; private set; }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; private set; }
    }

    public class SignedInEventArgs : EventArgs
    {
    }

    public class SignedOutEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Takes the place of XNA's LIVE dispatcher; there is nothing to pump here.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
