/*
 * Checks world rules in running games: monsters chasing and hitting, loot from monsters, chests
 * and barrels, crystal waves, and the crystal falling. It also covers round setup per player,
 * potions, revival and the return to town. Each test starts a game through GameHost and changes
 * the world inside GameHost.Run to set up a case. It then polls with FramesUntil until the
 * expected state appears or the wall-clock limit fails the test. RandomGenerator.rnd is shared, so
 * WithLowestRolls swaps in LowestRoll and always restores the previous generator. The sound test
 * puts its original instances back in a finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class WorldTests
    {
        /// <summary>Every roll of RandomGenerator gives its lowest value, so each chance succeeds.</summary>
        class LowestRoll : Random
        {
            /// <summary>
            /// Only the two bounded Next overloads are overridden; other Random members still give
            /// ordinary values.
            /// </summary>
            public override int Next(int maxValue) { return 0; }
            public override int Next(int minValue, int maxValue) { return minValue; }
        }

        static void WithLowestRolls(Action a)
        {
            // Saved so that the finally can put the previous generator back even when the action
            // throws.
            Random old = RandomGenerator.rnd;
            RandomGenerator.rnd = new LowestRoll();
            try { a(); }
            finally { RandomGenerator.rnd = old; }
        }

        static void FramesUntil(Func<bool> done, int seconds = 10)
        {
            // The limit is wall-clock time, four times the given seconds, so the default of 10
            // allows 40 s.
            DateTime limit = DateTime.Now.AddSeconds(seconds * 4);
            while (!GameHost.Run(done))
            {
                Assert.True(DateTime.Now < limit, "the game never got there");
                // Two frames run between checks.
                GameHost.Frames(2);
            }
        }

        static CombatZone CrystalZone(NomZone nom)
        {
            // First throws InvalidOperationException when no crystal zone has that name.
            return new[] { Monde.CrystalZone1, Monde.CrystalZone2, Monde.CrystalZone3, Monde.CrystalZone4 }.First(z => z.nomZone == nom);
        }

        [Fact]
        public void AnIntermediateZoneMonsterChasesAndHitsThePlayer()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Chased"));
            Monstre monstre = GameHost.Run(() =>
            {
                Monde.player1.ChangementZone(NomZone.IntermedZone1);
                Monstre m = Monde.IntermedZone1.listMonstreVivant[0];
                // 150 px west is outside contact, so the monster has to chase before it can hit.
                Monde.player1.perso.position = m.position - new Vector2(150, 0);
                return m;
            });
            float depart = GameHost.Run(() => Vector2.Distance(monstre.position, Monde.player1.perso.position));
            int vie = GameHost.Run(() => Monde.player1.perso.Vie);
            // All three must hold at the same check: life lost, chase flag on, and the distance
            // shorter than at the start.
            FramesUntil(() => Monde.player1.perso.Vie < vie && monstre.suivreJoueur && Vector2.Distance(monstre.position, Monde.player1.perso.position) < depart);
        }

        [Fact]
        public void AKilledMonsterDropsGoldTakenOnTouchAndAnItemThatLbPicksUp()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Looter"));
            Personnage perso = GameHost.Run(() => Monde.player1.perso);
            Monstre monstre = GameHost.Run(() =>
            {
                Monde.player1.ChangementZone(NomZone.IntermedZone1);
                // 20 % + 5 % a level: the item roll always succeeds.
                Monde.player1.UpgradeStatus.NiveauDropObjet = 16;
                foreach (Monstre m in Monde.IntermedZone1.listMonstreVivant)
                    m.Vie = 0;
                return Monde.IntermedZone1.listMonstreVivant[0];
            });
            FramesUntil(() => monstre.tresortDonner);
            Assert.NotEmpty(GameHost.Run(() => perso.listOrSol));
            Assert.NotEmpty(GameHost.Run(() => perso.listItemSol));

            int or = GameHost.Run(() => perso.OrTotal);
            // The coins must be lying on the ground before touching them counts.
            FramesUntil(() => perso.listOrSol.All(o => o.etat == EtatOr.Sol));
            // 40 px up and left of the first coin puts player 1 in touch with it.
            GameHost.Run(() => perso.position = perso.listOrSol[0].position - new Vector2(40, 40));
            FramesUntil(() => perso.OrTotal > or);

            Item item = GameHost.Run(() => perso.listItemSol[0]);
            // Same offset from the item's rectangle, and two frames let the position be seen
            // before LB.
            GameHost.Run(() => perso.position = new Vector2(item.rectangle.X - 40, item.rectangle.Y - 40));
            GameHost.Frames(2);
            GameHost.Press(1, "LeftShoulder");
            FramesUntil(() => perso.itemInventaire.Contains(item));
            Assert.DoesNotContain(item, GameHost.Run(() => perso.listItemSol));
        }

        [Fact]
        public void AChestOpenedWithAPaysGold()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Archer, "Chest"));
            IntermediaireZone zone = GameHost.Run(() =>
            {
                Monde.player1.ChangementZone(NomZone.IntermedZone1);
                Monde.IntermedZone1.ViderMonstre();
                Monde.IntermedZone1.haveTresor = false;
                // With the monsters removed, player 1 stands 30 px above the chest's corner so
                // that A reaches it.
                Monde.player1.perso.position = new Vector2(Monde.IntermedZone1.coffre.rectangle.X, Monde.IntermedZone1.coffre.rectangle.Y - 30);
                return Monde.IntermedZone1;
            });
            GameHost.Frames(2);
            GameHost.Press(1, "A");
            FramesUntil(() => zone.coffre.etat == EtatCoffre.Terminer);
            // The chest's gold totals 100.
            Assert.Equal(100, GameHost.Run(() => Monde.player1.perso.listOrSol.Sum(o => o.valeur)));
        }

        [Fact]
        public void ABarrelBrokenByAnAttackStopsBlockingAndDropsLoot()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Barrel"));
            Baril baril = GameHost.Run(() =>
            {
                Monde.player1.ChangementZone(NomZone.IntermedZone1);
                Monde.IntermedZone1.ViderMonstre();
                Baril b = Monde.IntermedZone1.listBarilActif.First(x => !x.detruit);
                // 50 px above the barrel and facing south, player 1's attack reaches it.
                Monde.player1.perso.position = new Vector2(b.position.X, b.position.Y - 50);
                Monde.player1.perso.direction = Direction.Sud;
                return b;
            });
            int ors = 0, items = 0;
            // With every roll at its lowest, each loot chance succeeds, so exactly one coin and
            // one item are expected.
            WithLowestRolls(() =>
            {
                GameHost.Frames(2);
                GameHost.Press(1, "A");
                FramesUntil(() =>
                {
                    // The counts are taken at every check, so they hold the values seen when the
                    // barrel gave its loot.
                    ors = Monde.player1.perso.listOrSol.Count;
                    items = Monde.player1.perso.listItemSol.Count;
                    return baril.tresortDonner;
                });
            });
            // The broken barrel's damage rectangle is gone from the zone's blockers.
            Assert.DoesNotContain(baril.rectangleDegat, GameHost.Run(() => Monde.IntermedZone1.map.listRectangleNonTraversableFixeMap));
            Assert.Equal(1, ors);
            Assert.Equal(1, items);
        }

        [Fact]
        public void YOnTheCrystalStartsAWaveWhoseMonstersComeOneASecondAndEndsWhenAllAreKilled()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Archer, "Wave"));
            ActivateurDeMonstre vagues = GameHost.Run(() => Monde.activateurDeMonstre);
            CombatZone zone = GameHost.Run(() =>
            {
                CombatZone z = CrystalZone(Monde.deployeurDeMonstre.zoneCrystalCourrante);
                Monde.player1.ChangementZone(z.nomZone);
                // 16 px left of and 85 px above the crystal's corner, where Y on the crystal is
                // taken.
                Monde.player1.perso.position = new Vector2(z.crystal.rectangle.X - 16, z.crystal.rectangle.Y - 85);
                // A short first wave: two monsters.
                while (vagues.listMonstreVague1.Count > 2)
                {
                    // Monsters removed from the wave go back to the object pool.
                    Monde.objectPool.ReturnMonstre(vagues.listMonstreVague1[0]);
                    vagues.listMonstreVague1.RemoveAt(0);
                }
                return z;
            });
            GameHost.Frames(2);
            // Before Y, the zone is waiting with more than 4 minutes left.
            Assert.True(GameHost.Run(() => vagues.wait && vagues.TempRestantAvantProchaineVague > TimeSpan.FromMinutes(4)));
            GameHost.Press(1, "Y");
            FramesUntil(() => zone.listMonstreVivant.Count == 1);
            Assert.Equal(1, GameHost.Run(() => vagues.NumeroVague));
            // 20 frames later there is still only one monster; the second comes afterwards.
            GameHost.Frames(20);
            Assert.Single(GameHost.Run(() => zone.listMonstreVivant));
            FramesUntil(() => zone.listMonstreVivant.Count == 2);

            GameHost.Run(() => zone.listMonstreVivant.ForEach(m => m.Vie = 0));
            // Killing both ends the wave: waiting resumes and the wave number stays at 1.
            FramesUntil(() => vagues.wait);
            Assert.Empty(GameHost.Run(() => zone.listMonstreVivant));
            Assert.Equal(1, GameHost.Run(() => vagues.NumeroVague));
        }

        [Fact]
        public void AnIceTrollFacingTheCrystalHitsItInMelee()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Troll"));
            CombatZone zone = GameHost.Run(() => CrystalZone(Monde.deployeurDeMonstre.zoneCrystalCourrante));
            Monstre troll = GameHost.Run(() =>
            {
                // The generator places monsters in the crystal zone's spawn areas.
                Monde.generateurDeMonstre.zonePossible = zone.listZoneAparitionMonstre;
                Monstre m = Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.IceTroll, 1, zone.nomZone, false);
                zone.listMonstreVivant.Add(m);
                // Its next rock is a day away, so only the melee hit is left.
                typeof(Monstre).GetField("dernierLancer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, TimeSpan.FromDays(1));
                // West of the crystal, facing east, just where its reach meets the crystal.
                m.direction = Direction.Est;
                m.position = new Vector2(zone.crystal.rectangle.Left, zone.crystal.rectangle.Center.Y - 70);
                // Steps one pixel west at a time until the proximity check returns true.
                while (!m.DetectProximParchoSeulement())
                    m.position.X--;
                return m;
            });
            int vie = GameHost.Run(() => zone.crystal.VieCourante);
            FramesUntil(() => zone.crystal.VieCourante < vie);
            // The crystal loses exactly one normal hit's damage.
            Assert.Equal(vie - GameHost.Run(() => troll.degatCourant.nbDegatNormaux), GameHost.Run(() => zone.crystal.VieCourante));
        }

        /// <summary>
        /// Starts a one-player game, takes player 1 into IntermedZone1, empties it and adds one
        /// monster made by the game's generator.
        /// </summary>
        static Monstre AloneWith(SauvegardePlayer save, TypeDeMonstre type)
        {
            GameHost.StartGame(save);
            return GameHost.Run(() =>
            {
                Monde.player1.ChangementZone(NomZone.IntermedZone1);
                Monde.IntermedZone1.ViderMonstre();
                Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone1.listZoneAparitionMonstre;
                Monstre m = Monde.generateurDeMonstre.GenererMonstre(type, 1, NomZone.IntermedZone1, false);
                Monde.IntermedZone1.listMonstreVivant.Add(m);
                return m;
            });
        }

        [Fact]
        public void ADemonBiteTakesAPlayersLifeOnce()
        {
            SauvegardePlayer save = GameHost.NewSave(TypePerso.Guerrier, "Bitten");
            // With no armour, a bite takes exactly the monster's normal damage.
            save.ArmureBase = 0;
            Monstre demon = AloneWith(save, TypeDeMonstre.Demon);
            Personnage perso = GameHost.Run(() => Monde.player1.perso);
            GameHost.Run(() =>
            {
                // Its next lava throw is a day away, so only the bite is left.
                typeof(Monstre).GetField("dernierLancer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(demon, TimeSpan.FromDays(1));
                perso.position = demon.position - new Vector2(150, 0);
            });
            int vie = GameHost.Run(() => perso.Vie);
            FramesUntil(() => perso.Vie < vie);
            // Five more frames pass, and the life still matches a single bite, so it was counted
            // once.
            GameHost.Frames(5);
            Assert.Equal(vie - GameHost.Run(() => demon.degatCourant.nbDegatNormaux), GameHost.Run(() => perso.Vie));
        }

        [Fact]
        public void ARedZombieDeathBlastHitsAPlayerWhoseDamageBoxEnds40PxAboveAndLeftOfItsCentre()
        {
            // Red zombies come in the boss 3 round, which loads their art.
            SauvegardePlayer save = GameHost.NewSave(TypePerso.Guerrier, "Blasted");
            save.bossCourrant = 3;
            Monstre zombie = AloneWith(save, TypeDeMonstre.RedZombie);
            Personnage perso = GameHost.Run(() => Monde.player1.perso);
            GameHost.Frames(2);
            int vie = GameHost.Run(() =>
            {
                zombie.Vie = 0;
                Rectangle box = perso.rectangleDetectionDegat;
                // Moves the damage box so its bottom-right corner sits 40 px up and left of the
                // zombie's centre. With the centre at (500, 300), Right ends at 460 and Bottom at
                // 260.
                perso.position += new Vector2(zombie.pointCentrale.X - 40 - box.Right, zombie.pointCentrale.Y - 40 - box.Bottom);
                return perso.Vie;
            });
            FramesUntil(() => perso.Vie < vie);
        }

        [Fact]
        public void WhenTheCrystalFallsEveryoneReturnsToTownAndANewRoundIsSetInAnotherCrystalZone()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Lost1"), GameHost.NewSave(TypePerso.Mage, "Lost2"));
            // Counts blockers across the ten intermediate zones; the count must be the same after
            // the new round.
            Func<int> obstacles = () => new[] { Monde.IntermedZone1, Monde.IntermedZone2, Monde.IntermedZone3, Monde.IntermedZone4, Monde.IntermedZone5,
                Monde.IntermedZone6, Monde.IntermedZone7, Monde.IntermedZone8, Monde.IntermedZone9, Monde.IntermedZone10 }.Sum(z => z.map.listRectangleNonTraversableFixeMap.Count);
            int obstaclesAvant = GameHost.Run(obstacles);
            NomZone ancienne = GameHost.Run(() =>
            {
                NomZone nom = Monde.deployeurDeMonstre.zoneCrystalCourrante;
                Monde.player1.ChangementZone(nom);
                Monde.player2.ChangementZone(NomZone.IntermedZone1);
                // Player 2 at 5 life in another zone shows that everyone is both healed and
                // brought back.
                Monde.player2.perso.Vie = 5;
                CrystalZone(nom).crystal.VieCourante = 0;
                return nom;
            });
            FramesUntil(() => Monde.player1.zoneCourante == NomZone.Ville && !Monde.LoadMonstres);
            Assert.True(GameHost.Run(() => Monde.listJoueursPresents.All(p => p.zoneCourante == NomZone.Ville && p.perso.Vie == p.perso.VieMAximum)));
            NomZone nouvelle = GameHost.Run(() => Monde.deployeurDeMonstre.zoneCrystalCourrante);
            Assert.NotEqual(ancienne, nouvelle);
            // The new round waits at wave 0, and the game is not lost.
            Assert.True(GameHost.Run(() => !Monde.perdu && Monde.activateurDeMonstre.wait && Monde.activateurDeMonstre.NumeroVague == 0));
            Assert.True(GameHost.Run(() => CrystalZone(nouvelle).crystal.VieCourante == CrystalZone(nouvelle).crystal.VieMax));
            // The new round hides one chest again and leaves no blocker behind at the old spots.
            Assert.Equal(obstaclesAvant, GameHost.Run(obstacles));
        }

        [Fact]
        public void TheDemonRoundForTwoPlayersPutsFourSwordSkeletonsInWaveThree()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Sword1"), GameHost.NewSave(TypePerso.Mage, "Sword2"));
            Assert.Equal(4, GameHost.Run(() => Monde.activateurDeMonstre.listMonstreVague3.Count(m => m.type == TypeDeMonstre.SwordSkelt)));
        }

        [Fact]
        public void APlayerAheadOnDifficultyKeepsTheirBossWhenALowerRoundIsDeployed()
        {
            // The round deployed at the start is the last player's: difficulty 1, boss 3.
            SauvegardePlayer ahead = GameHost.NewSave(TypePerso.Guerrier, "Ahead"), behind = GameHost.NewSave(TypePerso.Archer, "Behind");
            ahead.meilleurFacteurDiff = 2;
            behind.bossCourrant = 3;
            GameHost.StartGame(ahead, behind);
            // The deployer holds the last player's boss 3.
            Assert.Equal(3, GameHost.Run(() => Monde.deployeurDeMonstre.numeroBossCourant));
            // Player 1 keeps their own difficulty 2 and boss 1.
            Assert.Equal(2, GameHost.Run(() => Monde.player1.perso.FacteurDiffCourrant));
            Assert.Equal(1, GameHost.Run(() => Monde.player1.perso.numeroBossCourrant));
        }

        [Fact]
        public void AfterAPauseAndAQuitToTheTitleANewGamesFirstCountdownStartsAtItsFullLength()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Archer, "Quitter"));
            GameHost.Press(1, "Start");
            // Two steps down reach quit and A confirms, so the state is back on the title.
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "DPadDown");
            GameHost.Press(1, "A");
            Assert.Equal(EtatMain.PressStart, GameHost.Run(() => Main.etat));
            GameHost.Frames(60);

            GameHost.StartGame(GameHost.NewSave(TypePerso.Archer, "Quitter"));
            GameHost.Frames(5);
            // Five frames in, the countdown lies between 4.9 and 5 minutes and is not carried over
            // from the first game.
            Assert.InRange(GameHost.Run(() => Monde.activateurDeMonstre.TempRestantAvantProchaineVague), TimeSpan.FromMinutes(4.9), TimeSpan.FromMinutes(5));
        }

        [Fact]
        public void APotionOnTheDPadHealsAndOneWithNoneLeftPlaysTheErrorSound()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Mage, "Potion"));
            Personnage perso = GameHost.Run(() => Monde.player1.perso);
            // One potion and 10 life, so the heal is visible.
            GameHost.Run(() => { perso.nbPotionSoin = 1; perso.Vie = 10; });
            GameHost.Press(1, "DPadUp");
            FramesUntil(() => perso.nbPotionSoin == 0);
            FramesUntil(() => perso.Vie > 10);

            // The error sound's copies are swapped for a 2 s sound, long enough to be seen playing.
            List<SoundEffectInstance> erreur = GameHost.Run(() => (List<SoundEffectInstance>)typeof(SoundEffectPlayer).GetField("listSoundError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Monde.soundEffectPlayer));
            // The original instances are kept so they can be put back.
            List<SoundEffectInstance> copies = new List<SoundEffectInstance>(erreur);
            GameHost.Run(() =>
            {
                // 88200 bytes of 16-bit mono at 22050 Hz make 88200 / (22050 × 2) = 2 s.
                SoundEffect long2s = new SoundEffect(new byte[88200], 22050, AudioChannels.Mono);
                for (int i = 0; i < erreur.Count; i++)
                    erreur[i] = long2s.CreateInstance();
            });
            try
            {
                GameHost.Press(1, "DPadUp");
                // With no potion left, DPadUp plays the error sound and the count stays at 0.
                FramesUntil(() => erreur.Any(s => s.State == SoundState.Playing));
                Assert.Equal(0, GameHost.Run(() => perso.nbPotionSoin));
            }
            finally
            {
                // Stops the 2 s instances and restores the originals, so later tests play the real
                // sound.
                GameHost.Run(() => { erreur.ForEach(s => s.Stop()); erreur.Clear(); erreur.AddRange(copies); });
            }
        }

        [Fact]
        public void DPadDownWithAPotionRevivesTheDeadElseTheyComeBackInTownAfterTheDelay()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Guerrier, "Dead"));
            Player player = GameHost.Run(() => Monde.player1);
            GameHost.Run(() =>
            {
                player.ChangementZone(NomZone.IntermedZone1);
                Monde.IntermedZone1.ViderMonstre();
                player.perso.nbPotionResurec = 1;
                player.perso.Vie = 0;
            });
            FramesUntil(() => player.perso.etat == EtatPersonnage.Mort);
            // DPadDown uses the potion: full life, in the same zone.
            GameHost.Press(1, "DPadDown");
            FramesUntil(() => player.perso.etat != EtatPersonnage.Mort);
            Assert.Equal(player.perso.VieMAximum, GameHost.Run(() => player.perso.Vie));
            Assert.Equal(0, GameHost.Run(() => player.perso.nbPotionResurec));
            Assert.Equal(NomZone.IntermedZone1, GameHost.Run(() => player.zoneCourante));

            // No potion left: back in town, at full life, once the wait (11 s less the upgrade level) is over.
            GameHost.Run(() => { player.UpgradeStatus.NiveauNbSecondMort = 10; player.perso.Vie = 0; });
            FramesUntil(() => player.perso.etat == EtatPersonnage.Mort);
            GameHost.Press(1, "DPadDown");
            FramesUntil(() => player.zoneCourante == NomZone.Ville);
            Assert.True(GameHost.Run(() => player.perso.etat != EtatPersonnage.Mort && player.perso.Vie == player.perso.VieMAximum));
        }
    }
}
