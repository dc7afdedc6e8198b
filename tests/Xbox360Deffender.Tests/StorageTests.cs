/*
 * Tests drive the save and load state machine of GestionnaireSauvegarde inside GameHost.Run. Each
 * test starts a save or load, then pumps UpdateSaving or UpdateLoading until a target state is
 * reached. A good save lands under GameHost.StorageDir in "Crystal Quest" and loads back, while a
 * failed write or read resets to NotSavingOrLoad and sets Main.etat to PressStart.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class StorageTests
    {
        [Fact]
        public void CharacterSavedThroughTheStateMachineReadsBack()
        {
            GameHost.Run(() =>
            {
                Guide.ShowSignIn(1, false);
                GestionnaireSauvegarde storage = new GestionnaireSauvegarde();
                storage.playerIndex = PlayerIndex.One;
                SauvegardePlayer saved = new SauvegardePlayer();
                saved.type = TypePerso.Mage;
                saved.SetNewPlayer();
                saved.nomPerso = "Rangement";
                saved.orTotal = 321;
                storage.SauvegardePlayer(saved);
                // Ten steps at most, so a stuck state machine fails the assert below instead of
                // hanging the test.
                for (int i = 0; i < 10 && storage.savingState != SavingState.Saved; i++)
                    storage.UpdateSaving();
                Assert.Equal(SavingState.Saved, storage.savingState);
                Assert.True(File.Exists(Path.Combine(GameHost.StorageDir, "Crystal Quest", "Rangement")));

                // Clearing the object makes the asserts below read what loading produced, not what
                // was left from saving.
                storage.sauvegardePlayer = null;
                storage.loadPlayer("Rangement");
                for (int i = 0; i < 10 && storage.savingState != SavingState.Loaded; i++)
                    storage.UpdateLoading();
                Assert.Equal(SavingState.Loaded, storage.savingState);
                Assert.Equal(TypePerso.Mage, storage.sauvegardePlayer.type);
                Assert.Equal(321, storage.sauvegardePlayer.orTotal);
                // The test never sets this field itself, so the expected 3 checks that a value
                // from SetNewPlayer survives the round trip.
                Assert.Equal(3, storage.sauvegardePlayer.nbPotionSointPetite);
            });
        }

        [Fact]
        public void AFailedWriteOrReadGoesBackToTheTitleAndIsNotReportedDone()
        {
            GameHost.Run(() =>
            {
                Guide.ShowSignIn(1, false);
                GestionnaireSauvegarde storage = new GestionnaireSauvegarde();
                storage.playerIndex = PlayerIndex.One;
                SauvegardePlayer saved = new SauvegardePlayer();
                saved.SetNewPlayer();
                // A folder where the file goes makes the write throw.
                saved.nomPerso = "Dossier";
                Directory.CreateDirectory(Path.Combine(GameHost.StorageDir, "Crystal Quest", saved.nomPerso));
                storage.SauvegardePlayer(saved);
                for (int i = 0; i < 10 && storage.savingState != SavingState.NotSavingOrLoad; i++)
                    storage.UpdateSaving();
                Assert.Equal(SavingState.NotSavingOrLoad, storage.savingState);
                Assert.Equal(EtatMain.PressStart, Main.etat);

                // A file holding text that is not a saved character makes the read fail.
                File.WriteAllText(Path.Combine(GameHost.StorageDir, "Crystal Quest", "Abime"), "not a character");
                // The failed save above already left PressStart, so setting another state first
                // proves the failed load is what changes it.
                Main.etat = EtatMain.SelectionPerso;
                storage.loadPlayer("Abime");
                for (int i = 0; i < 10 && storage.savingState != SavingState.NotSavingOrLoad; i++)
                    storage.UpdateLoading();
                Assert.Equal(SavingState.NotSavingOrLoad, storage.savingState);
                Assert.Equal(EtatMain.PressStart, Main.etat);
            });
        }
    }
}
