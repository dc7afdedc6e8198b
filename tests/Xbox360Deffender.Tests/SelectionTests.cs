/*
 * Runs the character selection screen end to end. Characters and the roster file are written as
 * XML into the game's storage folder, and the screen is opened from the title. Pads then join,
 * create or lock characters, and the tests read the files back or check the world once the town is
 * reached. Private flags of SelectionPersoScreen (loading, saving, createPlayer) are read by
 * reflection through Field. The polling loops cap their frame counts, so a stuck screen fails
 * instead of hanging. Name entry reads Console.In, so one test feeds it a prepared reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class SelectionTests
    {
        /// <summary>
        /// Folder that Seed writes to and Read reads from, under the storage directory GameHost
        /// exposes.
        /// </summary>
        static readonly string Container = Path.Combine(GameHost.StorageDir, "Crystal Quest");

        static object Field(object o, string name)
        {
            // Looks up a private instance field on the object's runtime type; for an unknown name
            // GetField returns null and GetValue throws.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Writes these characters and the roster in the game's own format, as an earlier run left them.</summary>
        static void Seed(params SauvegardePlayer[] roster)
        {
            Directory.CreateDirectory(Container);
            // Names keep the order of the arguments, so the first character passed becomes the
            // first entry of listPlayer.
            List<string> names = new List<string>();
            foreach (SauvegardePlayer save in roster)
            {
                names.Add(save.nomPerso);
                using (Stream stream = File.Create(Path.Combine(Container, save.nomPerso)))
                    new XmlSerializer(typeof(SauvegardePlayer)).Serialize(stream, save);
            }
            using (Stream stream = File.Create(Path.Combine(Container, "listPlayer")))
                new XmlSerializer(typeof(List<string>)).Serialize(stream, names);
        }

        static T Read<T>(string file)
        {
            using (Stream stream = File.OpenRead(Path.Combine(Container, file)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        /// <summary>From the title: Start and A on Play on pad One, until the roster is read.</summary>
        static SelectionPersoScreen OpenScreen()
        {
            // Back on the title as the pause menu leaves a game: players taken out of their zone.
            GameHost.Run(() => { Monde.RetirrerPlayer(); Main.menu = new MenuDepart(); Main.etat = EtatMain.PressStart; });
            GameHost.Press(1, "Start");
            GameHost.Press(1, "A");
            // Loops only while the screen is shown and still loading. If Start and A did not reach
            // SelectionPerso, the loop ends at once and the caller gets whatever
            // selectionPersoMenu holds. The cap is 300 frames.
            for (int i = 0; GameHost.Run(() => Main.etat == EtatMain.SelectionPerso && (bool)Field(Main.selectionPersoMenu, "loading")); i++)
            {
                Assert.True(i < 300, "the roster was not read");
                GameHost.Frames(1);
            }
            return GameHost.Run(() => Main.selectionPersoMenu);
        }

        /// <summary>Waits for the town after the last lock and tells what music played on arrival.</summary>
        static Song WaitInTown()
        {
            Song song = null;
            for (int i = 0; GameHost.Run(() => Main.etat != EtatMain.Running || Monde.LoadMonstres); i++)
            {
                Assert.True(i < 600, "the town was not reached");
                // Keeps the first song seen once the state is Running, because the check after the
                // loop only sees what plays after loading ends.
                if (song == null)
                    song = GameHost.Run(() => Main.etat == EtatMain.Running && MediaPlayer.State == MediaState.Playing ? MediaPlayer.Queue.ActiveSong : null);
                GameHost.Frames(1);
            }
            // Null when no song was playing at any check.
            return song ?? GameHost.Run(() => MediaPlayer.State == MediaState.Playing ? MediaPlayer.Queue.ActiveSong : null);
        }

        [Fact]
        public void NewCharacterGetsItsClassAndANameNotTakenAndIsWritten()
        {
            SauvegardePlayer taken = GameHost.NewSave(TypePerso.Mage, "Pris");
            // Gold 77 is a marker: it must still be in Pris's file at the end, which shows the
            // existing save was not rewritten.
            taken.orTotal = 77;
            Seed(taken);
            TextReader stdin = Console.In;
            // The first name is taken: it is refused and asked again.
            Console.SetIn(new StringReader("Pris\nBrun\n"));
            try
            {
                SelectionPersoScreen screen = OpenScreen();
                // The first try picks a class and then backs out with B, so createPlayer must be
                // false before the second try.
                GameHost.Press(1, "A");
                GameHost.Press(1, "DPadLeft");
                GameHost.Press(1, "A");
                GameHost.Press(1, "B");
                Assert.False(GameHost.Run(() => (bool)Field(screen, "createPlayer")));
                GameHost.Press(1, "A");
                // DPadRight in the second try picks the class that ends up saved as Guerrier.
                GameHost.Press(1, "DPadRight");
                GameHost.Press(1, "A");
                // Waits until the file exists and saving is over, up to 600 frames, so listPlayer
                // is complete before it is read.
                for (int i = 0; GameHost.Run(() => !File.Exists(Path.Combine(Container, "Brun")) || (bool)Field(screen, "saving")); i++)
                {
                    Assert.True(i < 600, "the new character was not written");
                    GameHost.Frames(1);
                }
                // Cursor index 1 is the second roster entry, the new Brun after Pris.
                Assert.Equal(1, GameHost.Run(() => (int)Field(screen, "indexSelectionP1")));
            }
            finally
            {
                Console.SetIn(stdin);
            }
            Assert.Equal(new List<string> { "Pris", "Brun" }, Read<List<string>>("listPlayer"));
            Assert.Equal(TypePerso.Guerrier, Read<SauvegardePlayer>("Brun").type);
            Assert.Equal(77, Read<SauvegardePlayer>("Pris").orTotal);
        }

        [Fact]
        public void WhenEveryJoinedPadHasLockedTheGameStartsInTownWithOneScreenAreaEach()
        {
            Seed(GameHost.NewSave(TypePerso.Archer, "Sela"), GameHost.NewSave(TypePerso.Mage, "Tomo"));
            OpenScreen();
            GameHost.Press(1, "A");
            GameHost.Press(2, "A");
            // From the first slot, one step right reaches Sela, the first seeded character.
            GameHost.Press(1, "DPadRight");
            GameHost.Press(1, "A");
            // Pad Two cannot lock the character pad One holds.
            GameHost.Press(2, "DPadRight");
            GameHost.Press(2, "A");
            Assert.False(GameHost.Run(() => Main.selectionPersoMenu.PersoChoisiP2));
            // The refused lock leaves pad Two on Sela. One more step reaches Tomo, and with every
            // joined pad now locked, this lock starts the game.
            GameHost.Press(2, "DPadRight");
            GameHost.Press(2, "A");
            Assert.Same(GestionaireSound.VillageSound, WaitInTown());
            GameHost.Run(() =>
            {
                Assert.Equal(new[] { "Sela", "Tomo" }, new[] { Monde.player1.perso.nomPerso, Monde.player2.perso.nomPerso });
                Assert.Equal(2, Monde.listJoueursPresents.Count);
                foreach (Player player in Monde.listJoueursPresents)
                {
                    Assert.Equal(NomZone.Ville, player.zoneCourante);
                    Assert.Contains(player, Monde.Ville.listJoueursPresents);
                }
                Assert.Equal(0, Monde.player1.viewPort.X);
                // The split screen puts player 2's area to the right of player 1's.
                Assert.True(Monde.player2.viewPort.X >= Monde.player1.viewPort.Width);
            });

            // Back on the title, a second game (the world already loaded) with pad One alone.
            OpenScreen();
            GameHost.Press(1, "A");
            // Two steps right from the first slot reach Tomo.
            GameHost.Press(1, "DPadRight");
            GameHost.Press(1, "DPadRight");
            GameHost.Press(1, "A");
            Assert.Same(GestionaireSound.VillageSound, WaitInTown());
            GameHost.Run(() =>
            {
                Assert.False(Main.FirstTime);
                Assert.Equal("Tomo", Assert.Single(Monde.listJoueursPresents).perso.nomPerso);
                Assert.Contains(Monde.player1, Monde.Ville.listJoueursPresents);
                // Playing alone, player 1's area spans the whole screen width.
                Assert.Equal(Main.LargeurHauteurScreen.X, Monde.player1.viewPort.Width);
            });
        }

        [Fact]
        public void LockUnlockLockCountsThePlayerOnce()
        {
            Seed(GameHost.NewSave(TypePerso.Guerrier, "Ulf"));
            SelectionPersoScreen screen = OpenScreen();
            // Pad Two joins so that pad One's first lock does not start the game, then leaves.
            GameHost.Press(1, "A");
            GameHost.Press(2, "A");
            GameHost.Press(1, "DPadRight");
            GameHost.Press(1, "A");
            // B first unlocks pad One, then pad Two leaves; pad One's second lock is now the only
            // one needed and starts the game.
            GameHost.Press(1, "B");
            GameHost.Press(2, "B");
            GameHost.Press(1, "A");
            WaitInTown();
            // A count of 1 shows the relock did not add the player a second time.
            Assert.Equal(1, GameHost.Run(() => screen.nbPlayer));
            GameHost.Run(() =>
            {
                Assert.Single(Monde.listViewPort);
                Assert.Equal(Main.LargeurHauteurScreen.X, Monde.player1.viewPort.Width);
            });
        }
    }
}
