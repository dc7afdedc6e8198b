/*
 * Tests combat by driving the hosted game as a player would: each test starts a fresh game from a
 * new character save, presses or holds player 1's virtual pad buttons through GameHost, and reads
 * or changes game state only inside GameHost.Run, on the game thread. Target builds the usual
 * setup: one Skelet in IntermedZone1, stunned or free, with player 1 beside it. AttackWest strikes
 * it and measures the damage. All state lives in the static Monde, so each test begins with
 * StartGame and relies on the tests running one at a time.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class CombatTests
    {
        /// <summary>
        /// Read anew on each use, so it follows whichever player the latest StartGame created.
        /// </summary>
        static Player P1 { get { return Monde.player1; } }

        /// <summary>Stands player 1 just east of the monster, facing it.</summary>
        static void Place(Monstre m)
        {
            // The offset is taken from the centre of the monster's damage rectangle, 10 to its
            // east, and facing west turns the attack back onto it.
            Point c = m.rectangleDetecteurDegat.Center;
            P1.perso.position = new Vector2(c.X + 10, c.Y - 32);
            P1.perso.direction = Direction.Ouest;
        }

        /// <summary>
        /// Starts a one-player game, takes player 1 into IntermedZone1 and leaves there one Skelet
        /// made by the game's generator, with player 1 standing just east of it. A stunned
        /// monster stays where it is and does not strike back.
        /// </summary>
        static Monstre Target(SauvegardePlayer save, bool stunned)
        {
            GameHost.StartGame(save);
            Monstre m = GameHost.Run(() =>
            {
                // Clearing the zone's live monsters leaves the new Skelet as the only one that can
                // be hit or strike back.
                P1.ChangementZone(NomZone.IntermedZone1);
                Monde.IntermedZone1.listMonstreVivant.Clear();
                // Points the generator at this zone's spawn areas before it generates the Skelet
                // for IntermedZone1.
                Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone1.listZoneAparitionMonstre;
                Monstre s = Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, 1, NomZone.IntermedZone1, false);
                Monde.IntermedZone1.listMonstreVivant.Add(s);
                return s;
            });
            // A few frames run with the monster in play before it is stunned and moved.
            GameHost.Frames(5);
            GameHost.Run(() =>
            {
                if (stunned)
                {
                    EffetTemp stun = new EffetTemp();
                    // Five minutes outlasts any test, so the stun never wears off mid-test.
                    stun.Load(TypeEffetTemp.Stunt, TimeSpan.FromMinutes(5), TimeSpan.Zero, 0);
                    m.AjouterEffetTemp(stun);
                }
                Place(m);
            });
            // Two frames let the new position take effect before the caller's first attack.
            GameHost.Frames(2);
            return m;
        }

        /// <summary>Facing the monster, A, then frames until the monster's life changes.</summary>
        static int AttackWest(Monstre m)
        {
            // Placing again undoes any drift since the last attack, and reading the life in the
            // same call gives the baseline.
            int before = GameHost.Run(() => { Place(m); return m.Vie; });
            GameHost.Press(1, "A");
            // Stops at the first frame where life differs, after at most 120; a miss leaves the
            // loop at its limit and returns 0, which fails the callers' range checks.
            for (int i = 0; i < 120 && GameHost.Run(() => m.Vie) == before; i++)
                GameHost.Frames(1);
            // For example, life 100 before and 70 after gives 30.
            return before - GameHost.Run(() => m.Vie);
        }

        [Fact]
        public void BasicAttackOfEachClassHurtsAndKillsAMonsterAndAHeadshotDoublesAndShowsItsDamage()
        {
            // Each class gets its own save and game, because Target calls StartGame every time.
            foreach (TypePerso type in new[] { TypePerso.Guerrier, TypePerso.Archer, TypePerso.Mage })
            {
                // Every class starts with 10 in its attack stat, so a hit rolls 10 to 20, doubled
                // on a headshot.
                SauvegardePlayer save = GameHost.NewSave(type, "Combat" + type);
                // At 100% every hit is a headshot, so the 10 to 20 roll doubles to 20 to 40, the
                // range asserted below.
                save.PourcentageHeadShotBase = 100;
                Monstre m = Target(save, true);
                int lost = AttackWest(m);
                Assert.InRange(lost, 20, 40);
                // The shown number must be the damage as formatted by Utils.GetStringChiffre.
                Assert.True(GameHost.Run(() => P1.listHeadShot.Exists(h => h.InUse && h.valeur == Utils.GetStringChiffre(lost))), type + " shows no damage " + lost);

                // Up to ten more attacks, stopping as soon as life reaches 0.
                for (int i = 0; i < 10 && GameHost.Run(() => m.Vie) > 0; i++)
                    AttackWest(m);
                // Either death state passes.
                Assert.True(GameHost.Run(() => m.etat == EtatMonstre.Meurt || m.etat == EtatMonstre.Mort), type + " left the monster " + m.etat);
            }

            // Without a headshot the plain roll lands and no number shows.
            Monstre w = Target(GameHost.NewSave(TypePerso.Guerrier, "CombatPlain"), true);
            // The plain save keeps the new character's headshot chance, and the test expects no
            // doubling here.
            Assert.InRange(AttackWest(w), 10, 20);
            Assert.False(GameHost.Run(() => P1.listHeadShot.Exists(h => h.InUse)));
        }

        [Fact]
        public void LearnedSkillFiresAndWaitsForItsCooldownWhileAnUnlearnedSkillDoesNothing()
        {
            // Only the earthquake (B) is learned.
            SauvegardePlayer save = GameHost.NewSave(TypePerso.Guerrier, "CombatSkill");
            // Level 1 in the third skill is what learns it.
            save.niveauSort3 = 1;
            Monstre m = Target(save, true);
            // The same Tremblement object is read in every later call, so its cooldown fields can
            // be checked and changed.
            Tremblement quake = GameHost.Run(() => P1.perso.tremblement);

            int life = GameHost.Run(() => m.Vie);
            GameHost.Press(1, "B");
            GameHost.Frames(2);
            Assert.True(GameHost.Run(() => m.Vie) < life);
            // A hit must also start the cooldown.
            Assert.True(GameHost.Run(() => quake.coolDown));

            life = GameHost.Run(() => m.Vie);
            GameHost.Press(1, "B");
            GameHost.Frames(2);
            // While cooling down, a second B leaves life unchanged.
            Assert.Equal(life, GameHost.Run(() => m.Vie));

            // Encouragement (X) and Tornade (Y) are not learned: holding them starts nothing.
            GameHost.Hold(1, "X", true);
            GameHost.Hold(1, "Y", true);
            GameHost.Frames(30);
            Assert.Equal(life, GameHost.Run(() => m.Vie));
            // After 30 frames of holding both, the character is still waiting, with no cast begun.
            Assert.Equal(EtatPersonnage.Attente, GameHost.Run(() => P1.perso.etat));
            GameHost.Hold(1, "X", false);
            GameHost.Hold(1, "Y", false);

            // Once its cooldown time has passed, the skill is ready and strikes again.
            GameHost.Run(() => quake.debutTempCoolDown -= quake.tempCoolDown);
            GameHost.Frames(1);
            Assert.False(GameHost.Run(() => quake.coolDown));
            GameHost.Press(1, "B");
            GameHost.Frames(2);
            // Compared with the life read before the blocked press, so only this strike can lower
            // it.
            Assert.True(GameHost.Run(() => m.Vie) < life);
        }

        [Fact]
        public void AMageHoldingXChargesInItsCastPoseAndLettingGoFiresTheEnergyBall()
        {
            // The energy ball (X) is learned; the stick stays centred all along.
            SauvegardePlayer save = GameHost.NewSave(TypePerso.Mage, "CombatCharge");
            // Level 1 in the first skill learns the energy ball.
            save.niveauSort1 = 1;
            Target(save, true);

            GameHost.Hold(1, "X", true);
            GameHost.Frames(30);
            // While X is held the character stays in Cast and is not available.
            Assert.Equal(EtatPersonnage.Cast, GameHost.Run(() => P1.perso.etat));
            Assert.False(GameHost.Run(() => P1.perso.disponible));

            GameHost.Hold(1, "X", false);
            // Releasing goes through Hold's wait, so the ball exists by now, and exactly one is in
            // the zone's list.
            Assert.Single(GameHost.Run(() => Monde.IntermedZone1.listBouleEnergieJoueur));
            // Waits up to 120 frames for the character to become available again after the cast.
            for (int i = 0; i < 120 && !GameHost.Run(() => P1.perso.disponible); i++)
                GameHost.Frames(1);
            Assert.True(GameHost.Run(() => P1.perso.disponible));
        }

        [Fact]
        public void AFireballInFlightKeepsItsOwnDamageWhenTheSameMageCastsAgain()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Mage, "CombatBall"));
            List<BouleMagie> balls = GameHost.Run(() =>
            {
                P1.ChangementZone(NomZone.IntermedZone1);
                // An empty zone leaves the balls nothing to hit.
                Monde.IntermedZone1.ViderMonstre();
                // This is the game's own list, so later reads through Run see the balls it adds.
                return Monde.IntermedZone1.listBouleMagieJoueur;
            });
            GameHost.Press(1, "A");
            for (int i = 0; i < 120 && GameHost.Run(() => balls.Count) == 0; i++)
                GameHost.Frames(1);
            BouleMagie first = GameHost.Run(() => balls[0]);
            // The first ball's damage, recorded before the caster's intelligence changes.
            int degat = GameHost.Run(() => first.degat.nbDegatNormaux);

            // The next cast rolls at least 1000.
            GameHost.Run(() => P1.perso.IntelBase = 1000);
            GameHost.Press(1, "A");
            for (int i = 0; i < 120 && GameHost.Run(() => balls.Count) < 2; i++)
                GameHost.Frames(1);
            Assert.True(GameHost.Run(() => first.InUse && balls[1].degat.nbDegatNormaux >= 1000));
            // The first ball is still in flight and its damage is as it was, so raising the
            // caster's stat did not change it.
            Assert.Equal(degat, GameHost.Run(() => first.degat.nbDegatNormaux));
        }

        [Fact]
        public void RightShoulderHeldThreeSecondsOutsideTownTeleportsHome()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Archer, "CombatTeleport"));
            GameHost.Run(() => P1.ChangementZone(NomZone.IntermedZone2));

            // A hold let go before 3 s starts over on the next hold.
            GameHost.Hold(1, "RightShoulder", true);
            // A 150-frame hold stays below the teleport time, as the zone check below shows. If
            // the timer carried over the release, the two holds together would pass it.
            GameHost.Frames(150);
            GameHost.Hold(1, "RightShoulder", false);
            GameHost.Hold(1, "RightShoulder", true);
            GameHost.Frames(150);
            Assert.Equal(NomZone.IntermedZone2, GameHost.Run(() => P1.zoneCourante));

            // Forty more frames on the second, unbroken hold take it past the 3 s.
            GameHost.Frames(40);
            GameHost.Hold(1, "RightShoulder", false);
            Assert.Equal(NomZone.Ville, GameHost.Run(() => P1.zoneCourante));
            // The player lands on the town's first spawn point.
            Assert.Equal(GameHost.Run(() => Monde.Ville.listPointApparitionPerso[0]), GameHost.Run(() => P1.perso.position));
            // The player is moved from the old zone's list of present players to the town's.
            Assert.Contains(P1, GameHost.Run(() => Monde.Ville.listJoueursPresents));
            Assert.DoesNotContain(P1, GameHost.Run(() => Monde.IntermedZone2.listJoueursPresents));
        }

        [Fact]
        public void TownPortalLeadsToTheCrystalZoneOnceAPlayerHasEnteredItThisRound()
        {
            GameHost.StartGame(GameHost.NewSave(TypePerso.Mage, "CombatPortal"));
            // The crystal zone for this round, read before anyone enters it.
            NomZone crystal = GameHost.Run(() => Monde.deployeurDeMonstre.zoneCrystalCourrante);
            // Places player 1 at a fixed offset from the portal's rectangle; run again before each
            // A press.
            Action onPortal = () => P1.perso.position = new Vector2(Monde.Ville.portal.rectangle.X + 20, Monde.Ville.portal.rectangle.Y - 40);

            GameHost.Run(onPortal);
            GameHost.Press(1, "A");
            // Before any player has entered the crystal zone, A on the portal leaves the player in
            // town.
            Assert.Equal(NomZone.Ville, GameHost.Run(() => P1.zoneCourante));

            // Entering the crystal zone and coming back within one call is enough to mark it
            // entered this round.
            GameHost.Run(() => { P1.ChangementZone(crystal); P1.ChangementZone(NomZone.Ville); });
            GameHost.Run(onPortal);
            GameHost.Press(1, "A");
            Assert.Equal(crystal, GameHost.Run(() => P1.zoneCourante));
        }

        [Fact]
        public void AMonsterHittingAnArmouredPlayerKeepsItsDamageAndArmourTakesItsShare()
        {
            // 625 armour takes 0.04% a point: 25% of each 50 damage hit, so 38 get through.
            SauvegardePlayer save = GameHost.NewSave(TypePerso.Guerrier, "CombatArmour");
            save.ArmureBase = 625;
            // High vitality keeps the player alive through the hits. The monster is not stunned,
            // so it attacks.
            save.vitaliteBase = 1000;
            Monstre m = Target(save, false);
            GameHost.Run(() => m.degatCourant.nbDegatNormaux = 50);

            int full = GameHost.Run(() => P1.perso.Vie);
            // 76 is two hits of 38; the loop waits up to 600 frames for both.
            for (int i = 0; i < 600 && GameHost.Run(() => P1.perso.Vie) > full - 76; i++)
                GameHost.Frames(1);
            Assert.Equal(full - 76, GameHost.Run(() => P1.perso.Vie));
            // Armour reduces what the player takes, not the monster's own damage value.
            Assert.Equal(50, GameHost.Run(() => m.degatCourant.nbDegatNormaux));

            // The share stops at 95%, and at least 1 damage gets through.
            GameHost.Run(() =>
            {
                Personnage perso = P1.perso;
                // 5000 armour at 0.04% a point would be 200%, so the 95% cap applies. Of 50, 2.5
                // gets through, and the test expects 3 lost.
                perso.ArmureBase = 5000;
                int life = perso.Vie;
                perso.RecoitDegat(new Degat(50, false));
                Assert.Equal(life - 3, perso.Vie);
                // A hit of 0 still costs 1, the minimum, bringing the total to 4. Both hits land
                // within one call, with no frame between them.
                perso.RecoitDegat(new Degat(0, false));
                Assert.Equal(life - 4, perso.Vie);
            });
        }
    }
}
