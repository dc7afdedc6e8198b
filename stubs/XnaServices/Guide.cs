// Stand-in for the Xbox 360 guide (Microsoft.Xna.Framework.GamerServices.Guide): sign-in,
// marketplace, message boxes and the on-screen keyboard, on the console of this machine.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        None,
        Error,
        Warning,
        Alert
    }

    public static class Guide
    {
        static volatile bool visible;

        // Billing stand-in: the game is never bought here. Only the tests (InternalsVisibleTo) set it.
        internal static bool trialMode = true;

        public static bool IsVisible { get { return visible; } }

        public static bool IsTrialMode { get { return trialMode; } }

        /// <summary>Signs a local profile in on each connected controller that has none.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                if (Gamer.SignedInGamers[i] == null && GamePad.GetState(i).IsConnected)
                    Gamer.SignedInGamers.SignIn(i, new SignedInGamer("Player" + ((int)i + 1)));
        }

        /// <summary>The marketplace sells nothing here: the game stays in trial mode.</summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Marketplace: not available, nothing bought.");
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
            int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.WriteLine(title + ": " + text);
            CompletedResult result = new CompletedResult(state);
            result.Complete(callback, (int?)focusButton, true);
            return result;
        }

        /// <summary>
        /// Writes the title and description, then reads one line of standard input on a background
        /// thread; the guide is visible until the line comes.
        /// </summary>
        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description,
            string defaultText, AsyncCallback callback, object state)
        {
            visible = true;
            Console.WriteLine(title + ": " + description);
            CompletedResult result = new CompletedResult(state);
            Thread thread = new Thread(() =>
            {
                string line = null;
                try { line = Console.In.ReadLine(); }
                catch (Exception) { }
                try { result.Complete(callback, line, false); }
                finally { visible = false; }
            });
            thread.IsBackground = true;
            thread.Start();
            return result;
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            result.AsyncWaitHandle.WaitOne();
            return (string)((CompletedResult)result).Value;
        }
    }
}
