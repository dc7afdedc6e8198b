/*
 * Drives the title and main menu with virtual pad presses through GameHost, then checks the game
 * state after each step. Private fields of MenuDepart are read by reflection to see the credits
 * flag and the cursor. Each test first puts a new MenuDepart in Main.menu and Main.etat back on
 * the title, so a menu left open by an earlier test does not change the result. The trial test
 * captures console output to see the marketplace outcome.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class MenuTests
    {
        static bool CreditsShown()
        {
            // Reads the private afficherCredit flag of whatever menu Main.menu holds now; if the
            // field is renamed, GetField returns null and the call throws.
            return GameHost.Run(() => (bool)typeof(MenuDepart).GetField("afficherCredit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main.menu));
        }

        static int Cursor()
        {
            // Same lookup for the private cursor index, 0 being the first entry.
            return GameHost.Run(() => (int)typeof(MenuDepart).GetField("indexSelection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main.menu));
        }

        [Fact]
        public void StartOnTheTitleOpensTheMainMenuWhoseCreditsOpenAndClose()
        {
            GameHost.Run(() => { Main.menu = new MenuDepart(); Main.etat = EtatMain.PressStart; });
            GameHost.Press(1, "Start");
            Assert.Equal(EtatMain.MenuPrincipal, GameHost.Run(() => Main.etat));
            Assert.Equal(PlayerIndex.One, Main.menu.playerIndex);

            // One step down from the first entry lands on the entry that opens the credits.
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "A");
            Assert.True(CreditsShown());
            // The first B only closes the credits: the state must still be MenuPrincipal, and a
            // second B is needed to reach the title.
            GameHost.Press(1, "B");
            Assert.False(CreditsShown());
            Assert.Equal(EtatMain.MenuPrincipal, GameHost.Run(() => Main.etat));

            GameHost.Press(1, "B");
            Assert.Equal(EtatMain.PressStart, GameHost.Run(() => Main.etat));
        }

        [Fact]
        public void StickPushedDownLeaningAsideAndLetGoMovesTheCursorOnce()
        {
            GameHost.Run(() => { Main.menu = new MenuDepart(); Main.etat = EtatMain.PressStart; });
            GameHost.Press(1, "Start");
            Assert.Equal(0, Cursor());

            // A few degrees off straight down still counts as down, and the cursor moves when the
            // stick is let go, one entry only.
            GameHost.Stick(1, 0.3f, -1);
            Assert.Equal(0, Cursor());
            // Releasing the stick is what moves the cursor, and the five frames give the menu time
            // to see the release.
            GameHost.Stick(1, 0, 0);
            GameHost.Frames(5);
            Assert.Equal(1, Cursor());
        }

        [Fact]
        public void XOnTheMainMenuInTrialModeReachesTheMarketplaceAndStaysInTrial()
        {
            GameHost.Run(() => { Main.menu = new MenuDepart(); Main.etat = EtatMain.PressStart; });
            GameHost.Press(1, "Start");
            Assert.Equal(EtatMain.MenuPrincipal, GameHost.Run(() => Main.etat));

            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            // Synchronized serialises writes from any thread, and the finally puts the real
            // console back even if the press throws.
            Console.SetOut(TextWriter.Synchronized(output));
            try { GameHost.Press(1, "X"); }
            finally { Console.SetOut(stdout); }
            Assert.Contains("Marketplace: not available, nothing bought.", output.ToString());
            Assert.True(GameHost.Run(() => Guide.IsTrialMode));
        }
    }
}
