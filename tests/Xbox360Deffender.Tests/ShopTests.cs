/*
 * Plays through the menus and town services of a running game: the player menu, inn, forge,
 * upgrade house, wizard, pause menu, trial buy screen and a full save. Each test starts a game
 * from saves built by Archer and uses Place to stand player 1 next to the service's character. It
 * then presses pad buttons and reads player 1's Personnage through P1 and the world through
 * GameHost.Run. Trial mode is on during these tests; the save test turns it off for its body and
 * back on in a finally. Written saves are read back from the storage folder as XML by Read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using VirtualGamepad;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class ShopTests
    {
        static SauvegardeItem Saved(NomItem nom, TypeItem type, SpecificTypeItem specific, bool equiper, int prix)
        {
            // Each item gets level 1 and a fresh Guid. value is the price the forge pays back, as
            // the 120 of Arc2 shows in the forge test.
            return new SauvegardeItem { nomItem = nom, typeItem = type, specificTypeItem = specific, level = 1, equiper = equiper, value = prix, id = Guid.NewGuid(), info = nom.ToString() };
        }

        /// <summary>An archer with gold, points, a bow (equipped or not), a spare bow and a sword.</summary>
        static SauvegardePlayer Archer(string name, bool bowEquipped)
        {
            SauvegardePlayer save = GameHost.NewSave(TypePerso.Archer, name);
            save.orTotal = 1000;
            save.nbPtStatPrincipal = 1;
            save.upgradeStatus.NbPointUpgrade = 1;
            // Row order matters to the menus: Arc1 is the first row, Arc2 the second, Epee1 the
            // third.
            save.sauvegardeInventaire.listItem.Add(Saved(NomItem.Arc1, TypeItem.Arme, SpecificTypeItem.Arc, bowEquipped, 40));
            save.sauvegardeInventaire.listItem.Add(Saved(NomItem.Arc2, TypeItem.Arme, SpecificTypeItem.Arc, false, 120));
            save.sauvegardeInventaire.listItem.Add(Saved(NomItem.Epee1, TypeItem.Arme, SpecificTypeItem.Eppee, false, 60));
            return save;
        }

        /// <summary>Puts player 1 in a zone, standing on a spot of it.</summary>
        static void Place(NomZone zone, Func<Vector2> spot)
        {
            GameHost.Run(() =>
            {
                // ChangementZone is called only on a real change of zone; the position is set
                // either way.
                if (Monde.player1.zoneCourante != zone)
                    Monde.player1.ChangementZone(zone);
                Monde.player1.perso.position = spot();
            });
            // Three frames let the game see the new zone and position before the next press.
            GameHost.Frames(3);
        }

        static T P1<T>(Func<Personnage, T> f)
        {
            return GameHost.Run(() => f(Monde.player1.perso));
        }

        [Fact]
        public void PlayerMenuEquipsABowRefusesASwordAndSpendsAStatPoint()
        {
            GameHost.StartGame(Archer("MenuA", false));
            // Back opens the player menu on the inventory, where A on the first row equips Arc1.
            GameHost.Press(1, "Back");
            GameHost.Press(1, "A");
            Assert.Equal(NomItem.Arc1, P1(p => p.arme.nomItem));
            Assert.True(P1(p => p.arme.equiper));

            // A sword is not for an archer: the bow stays.
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "A");
            Assert.Equal(NomItem.Arc1, P1(p => p.arme.nomItem));

            // RightShoulder switches the menu to the stat page.
            GameHost.Press(1, "RightShoulder");
            Assert.Equal(EtatMenuPlayer.Stat, GameHost.Run(() => Monde.player1.menuPlayer.etat));
            int force = P1(p => p.ForceBase);
            // Two presses of A raise strength by one only, since the save holds a single stat
            // point, which ends at 0.
            GameHost.Press(1, "A");
            GameHost.Press(1, "A");
            Assert.Equal(force + 1, P1(p => p.ForceBase));
            Assert.Equal(0, P1(p => p.nbPointStatPrincipal));
            GameHost.Press(1, "B");
            Assert.False(GameHost.Run(() => Monde.player1.menuPlayer.visible));
        }

        [Fact]
        public void InnSellsAPotionWhenTheGoldSufficesAndNothingOtherwise()
        {
            GameHost.StartGame(Archer("InnA", false));
            // Standing 70 px below the serving character puts player 1 in talking reach, so A
            // opens her shop.
            Place(NomZone.Auberge, () => Monde.Auberge.serveuse.position + new Vector2(0, 70));
            GameHost.Press(1, "A");
            // Casting -1 gives a value that is no menu state, so a hidden menu fails the assert
            // instead of matching an old etat.
            Assert.Equal(EtatMenuPlayer.BuyPotionParcho, GameHost.Run(() => Monde.player1.menuPlayer.visible ? Monde.player1.menuPlayer.etat : (EtatMenuPlayer)(-1)));
            Assert.True(GameHost.Run(() => Monde.Auberge.serveuse.isTalking));

            int potions = P1(p => p.nbPetitePotionSoin);
            GameHost.Press(1, "A");
            Assert.Equal(potions + 1, P1(p => p.nbPetitePotionSoin));
            // Gold falls from 1000 by the potion price read from the inn's shop.
            Assert.Equal(1000 - GameHost.Run(() => Monde.Auberge.magasin.PrixPotionSoinPetite), P1(p => p.OrTotal));

            // With only 10 gold the purchase is refused, so the potion count and the gold stay as
            // they were.
            GameHost.Run(() => Monde.player1.perso.OrTotal = 10);
            GameHost.Press(1, "A");
            Assert.Equal(potions + 1, P1(p => p.nbPetitePotionSoin));
            Assert.Equal(10, P1(p => p.OrTotal));
            GameHost.Press(1, "B");
            Assert.False(GameHost.Run(() => Monde.player1.menuPlayer.visible));
        }

        [Fact]
        public void ForgeBuysAnUnequippedItemForItsSavedPriceAndRefusesAnEquippedOne()
        {
            GameHost.StartGame(Archer("ForgeA", true));
            Place(NomZone.Forge, () => Monde.Forge.forgeron.position + new Vector2(0, 70));
            GameHost.Press(1, "A");
            Assert.Equal(EtatMenuPlayer.SellItem, GameHost.Run(() => Monde.player1.menuPlayer.etat));
            Assert.True(GameHost.Run(() => Monde.Forge.forgeron.isTalking));

            // The first row is the equipped Arc1, which the forge refuses: three items and 1000
            // gold remain.
            GameHost.Press(1, "A");
            Assert.Equal(3, P1(p => p.itemInventaire.Count));
            Assert.Equal(1000, P1(p => p.OrTotal));

            // One row down is Arc2, and selling it adds its saved value: 1000 + 120 = 1120.
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "A");
            Assert.DoesNotContain(NomItem.Arc2, P1(p => p.itemInventaire.ConvertAll(i => i.nomItem)));
            Assert.Equal(1120, P1(p => p.OrTotal));
        }

        [Fact]
        public void UpgradeHouseSpendsAnUpgradePointAndNoneWhenNoneIsLeft()
        {
            GameHost.StartGame(Archer("UpgradeA", false));
            Place(NomZone.UpgradeHouse, () => Monde.UpgradeHouse.enchanteur.position + new Vector2(0, 70));
            GameHost.Press(1, "A");
            Assert.Equal(EtatMenuPlayer.UpgradeScreen, GameHost.Run(() => Monde.player1.menuPlayer.etat));
            Assert.True(GameHost.Run(() => Monde.UpgradeHouse.enchanteur.isTalking));

            // The first A spends the only upgrade point on the main stat, raising its level to 1
            // and the stat points from 1 to 2. The second A finds no point left and changes
            // nothing.
            GameHost.Press(1, "A");
            GameHost.Press(1, "A");
            Assert.Equal(0, GameHost.Run(() => Monde.player1.UpgradeStatus.NbPointUpgrade));
            Assert.Equal(1, GameHost.Run(() => Monde.player1.UpgradeStatus.NiveauStatPrincipal));
            Assert.Equal(2, P1(p => p.nbPointStatPrincipal));
        }

        [Fact]
        public void UpgradeHouseRaisesTheItemDropUpgradeToLevelFiveAndNoFurther()
        {
            SauvegardePlayer save = Archer("UpgradeDrop", false);
            save.upgradeStatus.NbPointUpgrade = 30;
            GameHost.StartGame(save);
            Place(NomZone.UpgradeHouse, () => Monde.UpgradeHouse.enchanteur.position + new Vector2(0, 70));
            GameHost.Press(1, "A");
            // Row 7, the third of the right column.
            GameHost.Press(1, "DPadRight");
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "DPadDown");

            // Each level costs 2 more than the level it starts from: 2 + 3 + 4 + 5 + 6 = 20.
            for (int i = 0; i < 5; i++)
                GameHost.Press(1, "A");
            // 30 points less the 20 spent leaves 10.
            Assert.Equal(5, GameHost.Run(() => Monde.player1.UpgradeStatus.NiveauDropObjet));
            Assert.Equal(10, GameHost.Run(() => Monde.player1.UpgradeStatus.NbPointUpgrade));
            // The sixth press is refused by the level cap, not by cost: 10 points remain, more
            // than the 7 the next level would take.
            GameHost.Press(1, "A");
            Assert.Equal(5, GameHost.Run(() => Monde.player1.UpgradeStatus.NiveauDropObjet));
            Assert.Equal(10, GameHost.Run(() => Monde.player1.UpgradeStatus.NbPointUpgrade));
        }

        [Fact]
        public void WizardMovesAndChargesOnlyItemsOutsideTownThatTheGoldCovers()
        {
            GameHost.StartGame(Archer("WizardA", false));
            Item cheap = null, dear = null, inTown = null;
            GameHost.Run(() =>
            {
                // Levels 1 and 10 in the same zone, plus one item already in town, which has no
                // move to pay for.
                cheap = new Item(); cheap.Load(NomItem.Casque1, 1, NomZone.IntermedZone1);
                dear = new Item(); dear.Load(NomItem.Casque2, 10, NomZone.IntermedZone1);
                inTown = new Item(); inTown.Load(NomItem.Casque3, 1, NomZone.Ville);
                Monde.player1.perso.listItemSol.AddRange(new[] { cheap, dear, inTown });
                Monde.player1.perso.OrTotal = 300;
            });
            // Standing on the wizard's position puts player 1 in reach.
            Place(NomZone.Ville, () => Monde.Ville.Magicien.position);

            // B refuses: nothing moves.
            GameHost.Press(1, "A");
            Assert.True(GameHost.Run(() => Monde.player1.textBox.visible));
            GameHost.Press(1, "B");
            Assert.False(GameHost.Run(() => Monde.player1.textBox.visible));
            Assert.Equal(NomZone.IntermedZone1, GameHost.Run(() => cheap.zoneSol));

            // A opens the offer again and the second A accepts it.
            GameHost.Press(1, "A");
            GameHost.Press(1, "A");
            Assert.False(GameHost.Run(() => Monde.player1.textBox.visible));
            Assert.Equal(NomZone.Ville, GameHost.Run(() => cheap.zoneSol));
            // The moved item lands inside the town's drop area.
            Assert.True(GameHost.Run(() => Monde.Ville.ZoneItemDrop.Contains(cheap.position)));
            Assert.Equal(NomZone.IntermedZone1, GameHost.Run(() => dear.zoneSol));
            // Only the cheap item is paid for, 300 - 150; the level 10 item stays in its zone.
            Assert.Equal(150, P1(p => p.OrTotal));
        }

        [Fact]
        public void PauseMenuDeploysTheChosenBossAndBringsEveryoneToTown()
        {
            SauvegardePlayer one = Archer("PauseA", false), two = Archer("PauseB", false);
            one.bossCourrant = two.bossCourrant = 2;
            GameHost.StartGame(one, two);
            // Player 2 waits in the inn, so the test sees that deploying brings everyone to town,
            // not only player 1.
            GameHost.Run(() => Monde.player2.ChangementZone(NomZone.Auberge));

            // Start opens the pause menu; A, down, right and A choose and deploy boss 2.
            GameHost.Press(1, "Start");
            GameHost.Press(1, "A");
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "DPadRight");
            GameHost.Press(1, "A");
            Assert.False(GameHost.Run(() => Monde.menuPause.visible));
            Assert.Equal(2, GameHost.Run(() => Monde.deployeurDeMonstre.numeroBossCourant));
            Assert.Equal(NomZone.Ville, GameHost.Run(() => Monde.player2.zoneCourante));
            Assert.Empty(GameHost.Run(() => Monde.Auberge.listJoueursPresents));
            // Waits until the monster loading is over before the test ends.
            while (GameHost.Run(() => Monde.LoadMonstres))
                GameHost.Frames(1);
        }

        [Fact]
        public void TrialSaveAndSevenMinutesOfPlayShowTheBuyScreenOnce()
        {
            GameHost.StartGame(Archer("TrialA", false));
            // This inn spot is a save spot. In trial mode, A there shows the buy screen instead of
            // saving, and haveToSave stays false.
            Place(NomZone.Auberge, () => new Vector2(100, 400));
            GameHost.Press(1, "A");
            Assert.True(GameHost.Run(() => BuyScreen.visible));
            Assert.False(GameHost.Run(() => Monde.haveToSave));
            GameHost.Press(1, "B");
            Assert.False(GameHost.Run(() => BuyScreen.visible));

            // The play-time check reads the game time Monde.Update is given.
            GameHost.Run(() => { BuyScreen.dejavu = false; Monde.Update(new GameTime(TimeSpan.FromMinutes(7), TimeSpan.FromMilliseconds(16))); });
            Assert.True(GameHost.Run(() => BuyScreen.visible));
            Vector2 at = P1(p => p.position);
            GameHost.Stick(1, 1, 0);
            GameHost.Frames(10);
            // The pad reads full right to one decimal place while the stick is held.
            Assert.Equal(1f, GameHost.Run(() => GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X), 1);
            GameHost.Stick(1, 0, 0);
            // The player has not moved, because the buy screen holds the input.
            Assert.Equal(at, P1(p => p.position));
            // X leaves the screen without buying anything, so trial mode stays on.
            GameHost.Press(1, "X");
            Assert.False(GameHost.Run(() => BuyScreen.visible));
            Assert.True(Guide.IsTrialMode);
            // dejavu is not cleared this time, and the 8-minute update leaves the screen hidden,
            // so it shows once.
            GameHost.Run(() => Monde.Update(new GameTime(TimeSpan.FromMinutes(8), TimeSpan.FromMilliseconds(16))));
            Assert.False(GameHost.Run(() => BuyScreen.visible));
        }

        [Fact]
        public void FullGameSaveOnASaveSpotWritesEveryPresentPlayer()
        {
            GameHost.StartGame(Archer("SaveA", false), Archer("SaveB", false));
            GameHost.Run(() =>
            {
                Guide.ShowSignIn(1, false);
                // Gold and inventory change after the game has started, so the files can hold them
                // only if the save writes the live state.
                Monde.player1.perso.OrTotal = 4321;
                // Index 2 is Epee1, so the save must list only Arc1 and Arc2.
                Monde.player1.perso.itemInventaire.RemoveAt(2);
                Monde.player2.perso.OrTotal = 77;
            });
            // (60, 440) in the forge is a save spot.
            Place(NomZone.Forge, () => new Vector2(60, 440));
            // Outside trial mode the save spot saves instead of showing the buy screen; the
            // finally turns trial mode back on for later tests.
            GameHost.Run(() => Guide.trialMode = false);
            try
            {
                // The saving picture is drawn while savingState is not NotSavingOrLoad.
                GameHost.Hold(1, "A", true);
                // Releases A so the press is not seen again on later frames.
                GameHost.Run(() => VirtualPads.SetButton(1, "A", false));
                // Waits up to 10 frames for saving to start, then up to 600 for it to end.
                for (int i = 0; i < 10 && Saving() == SavingState.NotSavingOrLoad; i++)
                    GameHost.Frames(1);
                Assert.NotEqual(SavingState.NotSavingOrLoad, Saving());
                for (int i = 0; i < 600 && Saving() != SavingState.NotSavingOrLoad; i++)
                    GameHost.Frames(1);
                Assert.Equal(SavingState.NotSavingOrLoad, Saving());
                Assert.Equal(EtatMain.Running, GameHost.Run(() => Main.etat));
            }
            finally { GameHost.Run(() => Guide.trialMode = true); }

            SauvegardePlayer a = Read("SaveA"), b = Read("SaveB");
            Assert.Equal(4321, a.orTotal);
            Assert.Equal(new[] { NomItem.Arc1, NomItem.Arc2 }, a.sauvegardeInventaire.listItem.ConvertAll(i => i.nomItem));
            // Arc2 keeps its saved price in the written file.
            Assert.Equal(120, a.sauvegardeInventaire.listItem[1].value);
            Assert.Equal(77, b.orTotal);
            // Player 2's inventory was not touched, so all three items remain.
            Assert.Equal(3, b.sauvegardeInventaire.listItem.Count);
        }

        static SavingState Saving()
        {
            return GameHost.Run(() => Main.gestionaireSauvegarde.savingState);
        }

        static SauvegardePlayer Read(string name)
        {
            // Reads a character file from the same folder the game writes to.
            using (FileStream f = File.OpenRead(Path.Combine(GameHost.StorageDir, "Crystal Quest", name)))
                return (SauvegardePlayer)new XmlSerializer(typeof(SauvegardePlayer)).Deserialize(f);
        }
    }
}
