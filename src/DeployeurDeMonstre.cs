/*
 * Builds each new round of monsters. Each DeployerMonstre call moves to a higher difficulty when
 * the boss number passes 4, records progress on the present players, and empties and unloads every
 * zone. It then picks a crystal zone other than the last one, fills the activator's wave lists for
 * the current boss, scatters random monsters over ten intermediate zones and marks one of them for
 * treasure. All the world objects it touches are reached through Monde, so the class mainly fixes
 * the order of calls. The crystal zone must be chosen before the waves are generated, and the boss
 * fill must run before the intermediate loops because it supplies the types they draw from. Wave
 * sizes grow linearly with the difficulty factor, and most of them also scale with the player
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xbox360Deffender
{
    /// <summary>
    /// Keeps FacteurDiff, numeroBossCourant and zoneCrystalCourrante between rounds, so each
    /// DeployerMonstre call builds on the state the previous one left.
    /// </summary>
    public class DeployeurDeMonstre
    {
        /// <summary>
        /// Difficulty factor f, passed to every generated monster and used in wave sizes of the
        /// form a + b*(f-1), so f = 1 gives the base size a. As an int field it starts at 0 unless
        /// set from outside, and with f = 0 a size such as 4 + 3*(f-1) comes out as 1.
        /// </summary>
        public int FacteurDiff;
        /// <summary>
        /// Selects the monster mix: 4, 3 and 2 pick RemplirDragonBleu, RemplirDragonVert and
        /// RemplirDragonRouge, and any other value, including the default 0, picks remplirDemon.
        /// DeployerMonstre never increments it; it only wraps values above 4 back to 1.
        /// </summary>
        public int numeroBossCourant;
        private List<TypeDeMonstre> listTypeDeMonstre;
        /// <summary>
        /// Crystal zone where the wave monsters are generated; SetZoneCrystalCourante replaces it
        /// each round with a different zone.
        /// </summary>
        public NomZone zoneCrystalCourrante;
        /// <summary>
        /// Pool of types for the intermediate zones, rebuilt by each fill method and read by random
        /// index in DeployerMonstre. Every fill method adds two or three types, so the pool is
        /// non-empty when the zone loops index it.
        /// </summary>
        private List<TypeDeMonstre> listTypeMonstreIntermed;
        /// <summary>
        /// Shared counter for every spawning loop in this class; each loop sets it to 0 before
        /// starting, so the loops run one after another and must not be nested.
        /// </summary>
        private int intTest2;
        private int intTest;

        /// <summary>
        /// Starting at CrystalZone1 means the first SetZoneCrystalCourante call cannot choose
        /// CrystalZone1. Both lists start empty and are filled only when DeployerMonstre runs.
        /// </summary>
        public DeployeurDeMonstre()
        {
            this.zoneCrystalCourrante = NomZone.CrystalZone1;
            this.listTypeDeMonstre = new List<TypeDeMonstre>();
            this.listTypeMonstreIntermed = new List<TypeDeMonstre>();
        }

        /// <summary>
        /// Callers choose the boss by setting numeroBossCourant before the call. Example: with
        /// numeroBossCourant = 5 and FacteurDiff = 1, the check below turns this into boss 1 at
        /// factor 2, so remplirDemon runs with larger waves.
        /// </summary>
        public void DeployerMonstre()
        {
            // The wrap happens before SetPlayerBossDiff, so players record the wrapped pair, for
            // example (2,1) rather than (1,5).
            if (this.numeroBossCourant > 4)
            {
                this.numeroBossCourant = 1;
                // Within this class FacteurDiff changes only here, by one step for each full cycle
                // of the four bosses.
                this.FacteurDiff++;
            }
            this.SetPlayerBossDiff();
            // Runs before any generation. Every fill below only calls Add on the wave and zone
            // lists and never clears them itself.
            ClearAllMonstres();
            Monde.LoadMonstres = true;
            Monde.Ville.PortalActif = false;
            // The activator is reset and given a five-minute wait and wave number 0 before its
            // wave lists are refilled. LoadMonstres is set and the town portal is turned off
            // first.
            Monde.activateurDeMonstre.Reset();
            Monde.activateurDeMonstre.waitTime = TimeSpan.FromMinutes(5f);
            // Must run before the fill methods. They pass zoneCrystalCourrante to every wave
            // monster, and this call leaves generateurDeMonstre.zonePossible on the chosen crystal
            // zone's spawn list while the waves are generated.
            SetZoneCrystalCourante();
            // Copied after the new zone is chosen so the activator's zone matches the zone the
            // waves are generated for.
            Monde.activateurDeMonstre.zoneCrystalCourrante = this.zoneCrystalCourrante;
            Monde.activateurDeMonstre.NumeroVague = 0;            
            // Each fill also rebuilds listTypeMonstreIntermed, which the zone loops below index
            // into, so this choice must come before them. Values 1, 0, negatives and anything else
            // outside 2 to 4 all fall through to remplirDemon.
            if (this.numeroBossCourant == 4) { RemplirDragonBleu(); }
            else if (this.numeroBossCourant == 3) { RemplirDragonVert(); }
            else if (this.numeroBossCourant == 2) { RemplirDragonRouge(); }
            else { remplirDemon(); }
            // Every intermediate zone goes through the same steps: reset its barrels, remove its
            // chest, point the generator at its spawn list, then add a per-player number of
            // monsters. Each monster's type is drawn from listTypeMonstreIntermed, and each is
            // generated with false where wave monsters get true. The per-player counts are 2 for
            // zones 1 to 4, 6 and 10, 3 for zones 5, 8 and 9, and 5 for zone 7, 26 in all; with
            // NbPlayer = 2 that is 52 monsters.
            Monde.IntermedZone1.ResetBaril();
            Monde.IntermedZone1.removeCoffre();
            // zonePossible is reassigned before each zone's loop so that zone's monsters use its
            // own spawn points. After the last zone it stays on IntermedZone10's spawn list.
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone1.listZoneAparitionMonstre;
            this.intTest2 = 0;
            // With NbPlayer at 0 or below, the loop adds no monsters, but the zone's barrels and
            // chest have still been reset.
            while (this.intTest2 < (2 * Monde.NbPlayer))
            {
                Monde.IntermedZone1.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone1, false));
                this.intTest2++;
            }
            Monde.IntermedZone2.ResetBaril();
            Monde.IntermedZone2.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone2.listZoneAparitionMonstre;
            this.intTest2 = 0;
            while (this.intTest2 < (2 * Monde.NbPlayer))
            {
                Monde.IntermedZone2.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone2, false));
                this.intTest2++;
            }
            Monde.IntermedZone3.ResetBaril();
            Monde.IntermedZone3.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone3.listZoneAparitionMonstre;
            this.intTest2 = 0;
            while (this.intTest2 < (2 * Monde.NbPlayer))
            {
                Monde.IntermedZone3.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone3, false));
                this.intTest2++;
            }
            Monde.IntermedZone4.ResetBaril();
            Monde.IntermedZone4.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone4.listZoneAparitionMonstre;
            this.intTest2 = 0;
            while (this.intTest2 < (2 * Monde.NbPlayer))
            {
                Monde.IntermedZone4.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone4, false));
                this.intTest2++;
            }
            Monde.IntermedZone5.ResetBaril();
            Monde.IntermedZone5.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone5.listZoneAparitionMonstre;
            this.intTest2 = 0;
            // Zone 5 gets three monsters per player.
            while (this.intTest2 < (3 * Monde.NbPlayer))
            {
                Monde.IntermedZone5.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone5, false));
                this.intTest2++;
            }
            Monde.IntermedZone6.ResetBaril();
            Monde.IntermedZone6.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone6.listZoneAparitionMonstre;
            this.intTest2 = 0;
            while (this.intTest2 < (2 * Monde.NbPlayer))
            {
                Monde.IntermedZone6.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone6, false));
                this.intTest2++;
            }
            Monde.IntermedZone7.ResetBaril();
            Monde.IntermedZone7.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone7.listZoneAparitionMonstre;
            this.intTest2 = 0;
            // Zone 7 gets the largest group, five per player.
            while (this.intTest2 < (5 * Monde.NbPlayer))
            {
                Monde.IntermedZone7.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone7, false));
                this.intTest2++;
            }
            Monde.IntermedZone8.ResetBaril();
            Monde.IntermedZone8.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone8.listZoneAparitionMonstre;
            this.intTest2 = 0;
            // Zones 8 and 9 get three monsters per player.
            while (this.intTest2 < (3 * Monde.NbPlayer))
            {
                Monde.IntermedZone8.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone8, false));
                this.intTest2++;
            }
            Monde.IntermedZone9.ResetBaril();
            Monde.IntermedZone9.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone9.listZoneAparitionMonstre;
            this.intTest2 = 0;
            while (this.intTest2 < (3 * Monde.NbPlayer))
            {
                Monde.IntermedZone9.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone9, false));
                this.intTest2++;
            }
            Monde.IntermedZone10.ResetBaril();
            Monde.IntermedZone10.removeCoffre();
            Monde.generateurDeMonstre.zonePossible = Monde.IntermedZone10.listZoneAparitionMonstre;
            this.intTest2 = 0;
            while (this.intTest2 < (2 * Monde.NbPlayer))
            {
                Monde.IntermedZone10.listMonstreVivant.Add(Monde.generateurDeMonstre.GenererMonstre(this.listTypeMonstreIntermed[RandomGenerator.GetRandom(0, this.listTypeMonstreIntermed.Count)], this.FacteurDiff, NomZone.IntermedZone10, false));
                this.intTest2++;
            }
            // The treasure is placed last, after every intermediate zone has had its chest removed
            // above.
            SetCoffre();
        }

        /// <summary>
        /// Keeps each present player's highest progress, comparing the difficulty factor first and
        /// the boss number second. With a higher factor, the boss number is overwritten even if it
        /// is smaller. For example, (2,1) replaces (1,4). With the same factor, the boss number can
        /// only go up; a lower factor changes nothing. Only players in listJoueursPresents are
        /// updated.
        /// </summary>
        private void SetPlayerBossDiff()
        {
            // The loop counter and the current player are kept in Utils' static fields rather than
            // in locals, so anything else that uses those same fields during the loop would
            // disturb the iteration.
            Utils.intTest = 0;
            while (Utils.intTest < Monde.listJoueursPresents.Count)
            {
                // perso holds the stored difficulty and boss pair that this loop compares with the
                // deployer's own pair.
                Utils.playerTest = Monde.listJoueursPresents[Utils.intTest];
                if (this.FacteurDiff > Utils.playerTest.perso.FacteurDiffCourrant)
                {
                    Utils.playerTest.perso.FacteurDiffCourrant = this.FacteurDiff;
                    Utils.playerTest.perso.numeroBossCourrant = this.numeroBossCourant;
                }
                else if (this.FacteurDiff == Utils.playerTest.perso.FacteurDiffCourrant && Utils.playerTest.perso.numeroBossCourrant < this.numeroBossCourant)
                {
                    Utils.playerTest.perso.numeroBossCourrant = this.numeroBossCourant;
                }
                Utils.intTest++;
            }
        }

        /// <summary>
        /// Clears the activator's monsters first. Then, for each of the four crystal zones and the
        /// ten intermediate zones from 10 down to 1, it calls ViderMonstre before Unload. Every
        /// zone is handled, not only the active crystal zone.
        /// </summary>
        private void ClearAllMonstres()
        {
            Monde.activateurDeMonstre.ViderMonstre();
            Monde.CrystalZone1.ViderMonstre();
            Monde.CrystalZone1.Unload();
            Monde.CrystalZone2.ViderMonstre();
            Monde.CrystalZone2.Unload();
            Monde.CrystalZone3.ViderMonstre();
            Monde.CrystalZone3.Unload();
            Monde.CrystalZone4.ViderMonstre();
            Monde.CrystalZone4.Unload();
            Monde.IntermedZone10.ViderMonstre();
            Monde.IntermedZone10.Unload();
            Monde.IntermedZone9.ViderMonstre();
            Monde.IntermedZone9.Unload();
            Monde.IntermedZone8.ViderMonstre();
            Monde.IntermedZone8.Unload();
            Monde.IntermedZone7.ViderMonstre();
            Monde.IntermedZone7.Unload();
            Monde.IntermedZone6.ViderMonstre();
            Monde.IntermedZone6.Unload();
            Monde.IntermedZone5.ViderMonstre();
            Monde.IntermedZone5.Unload();
            Monde.IntermedZone4.ViderMonstre();
            Monde.IntermedZone4.Unload();
            Monde.IntermedZone3.ViderMonstre();
            Monde.IntermedZone3.Unload();
            Monde.IntermedZone2.ViderMonstre();
            Monde.IntermedZone2.Unload();
            Monde.IntermedZone1.ViderMonstre();
            Monde.IntermedZone1.Unload();
        }

        /// <summary>
        /// Handles any boss number other than 2, 3 or 4. The intermediate pool becomes Skelet and
        /// ArcherSkelet. The waves grow step by step: wave 1 has only Skelet, wave 2 adds
        /// ArcherSkelet, wave 3 adds SwordSkelt, wave 4 adds GreenZombie, and wave 5 repeats wave
        /// 4's mix and adds one Demon. Per player at factor f, the counts are Skelet 4+3(f-1),
        /// ArcherSkelet 3+2(f-1), SwordSkelt 2+2(f-1) and GreenZombie 2+(f-1).
        /// </summary>
        private void remplirDemon()
        {
            // Clearing first leaves the pool with exactly these two types rather than adding to
            // those an earlier round's fill put there.
            this.listTypeMonstreIntermed.Clear();
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.Skelet);
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.ArcherSkelet);
            this.intTest2 = 0;
            // With FacteurDiff = 2 and NbPlayer = 1, this adds 7 Skelet. Wave 5 then holds 7 + 5 +
            // 4 + 3 plus 1 Demon, 20 monsters in all.
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague1.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            // Wave 2 starts with the same Skelet count as wave 1 and then adds archers.
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.SwordSkelt, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.SwordSkelt, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            // GreenZombie joins from wave 4 at 2+(f-1) per player, which is 2 per player at f = 1.
            while (this.intTest2 < ((2 + (this.FacteurDiff - 1)) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.GreenZombie, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.SwordSkelt, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (this.FacteurDiff - 1)) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.GreenZombie, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            // The Demon is added once, not scaled by players or difficulty. It is appended last,
            // so it is the final entry of wave 5.
            Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Demon, this.FacteurDiff, this.zoneCrystalCourrante, true));

        }

        /// <summary>
        /// Used for boss number 2. The intermediate pool becomes SwordSkelt, ArcherSkelet and
        /// GreenZombie. Per player at factor f, Skelet is 5+4(f-1) in every wave, ArcherSkelet
        /// 4+3(f-1) from wave 2 and Orc 3+2(f-1) from wave 3. LavaTroll joins from wave 4, and wave
        /// 5 ends with one DragonRouge.
        /// </summary>
        private void RemplirDragonRouge()
        {
            this.listTypeMonstreIntermed.Clear();
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.SwordSkelt);
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.ArcherSkelet);
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.GreenZombie);
            // Wave 1 holds only Skelet: 5 per player at f = 1, 9 at f = 2.
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague1.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Orc, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Orc, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            // The LavaTroll count is 1+(f-1) = f and is not multiplied by NbPlayer, so it stays
            // the same for any number of players. With f = 1 and NbPlayer = 2, wave 4 holds 10
            // Skelet, 8 ArcherSkelet, 6 Orc and 1 LavaTroll, 25 in all.
            while (this.intTest2 < (1 + (this.FacteurDiff - 1)))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.LavaTroll, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((4 + (3 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Orc, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < (1 + (this.FacteurDiff - 1)))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.LavaTroll, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            // A single DragonRouge, unscaled, closes wave 5.
            Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.DragonRouge, this.FacteurDiff, this.zoneCrystalCourrante, true));

        }

        /// <summary>
        /// Used for boss number 3. The intermediate pool becomes Orc and ArcherSkelet. Unlike the
        /// other fills, wave 1 already includes ArcherSkelet. Per player at factor f, Skelet is
        /// 6+4(f-1) and ArcherSkelet 5+4(f-1) in every wave, RedZombie 3+2(f-1) from wave 2 and
        /// Mummy 2+(f-1) from wave 3.
        /// </summary>
        private void RemplirDragonVert()
        {
            this.listTypeMonstreIntermed.Clear();
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.Orc);
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.ArcherSkelet);
            this.intTest2 = 0;
            // With f = 2 and NbPlayer = 1, wave 1 has 10 Skelet and 9 ArcherSkelet. Wave 5 adds 5
            // RedZombie and 3 Mummy before the boss, 28 monsters in all.
            while (this.intTest2 < ((6 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague1.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague1.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((6 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.RedZombie, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((6 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.RedZombie, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (this.FacteurDiff - 1)) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Mummy, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((6 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.RedZombie, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (this.FacteurDiff - 1)) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Mummy, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((6 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((5 + (4 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.RedZombie, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((2 + (this.FacteurDiff - 1)) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Mummy, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            // The boss of this fill is a DragonBlanc, added once to wave 5 without player or
            // difficulty scaling.
            Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.DragonBlanc, this.FacteurDiff, this.zoneCrystalCourrante, true));

        }

        /// <summary>
        /// Used for boss number 4, the last before the difficulty factor goes up. The intermediate
        /// pool becomes Ogre, ArcherSkelet and RedZombie. Skelet and ArcherSkelet both use 8+5(f-1)
        /// per player in every wave, and Ogre uses 3+2(f-1) per player from wave 2. IceTroll adds f
        /// in total from wave 3, and wave 5 ends with one DragonBleu.
        /// </summary>
        private void RemplirDragonBleu()
        {
            this.listTypeMonstreIntermed.Clear();
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.Ogre);
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.ArcherSkelet);
            this.listTypeMonstreIntermed.Add(TypeDeMonstre.RedZombie);
            this.intTest2 = 0;
            // With f = 3 and NbPlayer = 1, each Skelet or ArcherSkelet loop adds 18. Wave 5 then
            // holds 18 + 18 + 7 Ogre + 3 IceTroll + 1 DragonBleu, 47 in all.
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague1.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague1.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague2.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Ogre, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Ogre, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            // As with LavaTroll, the IceTroll count ignores NbPlayer.
            while (this.intTest2 < (1 + (this.FacteurDiff - 1)))
            {
                Monde.activateurDeMonstre.listMonstreVague3.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.IceTroll, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Ogre, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < (1 + (this.FacteurDiff - 1)))
            {
                Monde.activateurDeMonstre.listMonstreVague4.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.IceTroll, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Skelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((8 + (5 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.ArcherSkelet, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < ((3 + (2 * (this.FacteurDiff - 1))) * Monde.NbPlayer))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.Ogre, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            this.intTest2 = 0;
            while (this.intTest2 < (1 + (this.FacteurDiff - 1)))
            {
                Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.IceTroll, this.FacteurDiff, this.zoneCrystalCourrante, true));
                this.intTest2++;
            }
            Monde.activateurDeMonstre.listMonstreVague5.Add(Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.DragonBleu, this.FacteurDiff, this.zoneCrystalCourrante, true));

        }
        /// <summary>
        /// Clears the treasure flag on all ten intermediate zones first, so at most one zone has it
        /// afterwards. A roll matching no case leaves every zone without treasure.
        /// </summary>
        private void SetCoffre()
        {
            Monde.IntermedZone1.SetTresor(false);
            Monde.IntermedZone2.SetTresor(false);
            Monde.IntermedZone3.SetTresor(false);
            Monde.IntermedZone4.SetTresor(false);
            Monde.IntermedZone5.SetTresor(false);
            Monde.IntermedZone6.SetTresor(false);
            Monde.IntermedZone7.SetTresor(false);
            Monde.IntermedZone8.SetTresor(false);
            Monde.IntermedZone9.SetTresor(false);
            Monde.IntermedZone10.SetTresor(false);
            // Rolls 0 to 9 map to zones 1 to 10 in order; for example, a roll of 6 marks
            // IntermedZone7.
            switch (RandomGenerator.GetRandom(0, 10))
            {
                case 0:
                    Monde.IntermedZone1.SetTresor(true);
                    return;

                case 1:
                    Monde.IntermedZone2.SetTresor(true);
                    return;

                case 2:
                    Monde.IntermedZone3.SetTresor(true);
                    return;

                case 3:
                    Monde.IntermedZone4.SetTresor(true);
                    return;

                case 4:
                    Monde.IntermedZone5.SetTresor(true);
                    return;

                case 5:
                    Monde.IntermedZone6.SetTresor(true);
                    return;

                case 6:
                    Monde.IntermedZone7.SetTresor(true);
                    return;

                case 7:
                    Monde.IntermedZone8.SetTresor(true);
                    return;

                case 8:
                    Monde.IntermedZone9.SetTresor(true);
                    return;

                case 9:
                    Monde.IntermedZone10.SetTresor(true);
                    return;
            }
        }

        /// <summary>
        /// The new crystal zone always differs from the current one: the roll names a zone, and if
        /// that is the current zone, the next one in the cycle 1, 2, 3, 4, 1 is taken instead. For
        /// the zone it picks, it sets zoneCrystalCourrante, points generateurDeMonstre.zonePossible
        /// at that zone's spawn list and resets that zone crystal's life. It does not update the
        /// activator's zone itself; DeployerMonstre copies it after the call.
        /// </summary>
        public void SetZoneCrystalCourante()
        {
            // Example: from CrystalZone2, rolls 0 and 3 give CrystalZone1 and CrystalZone4, while
            // rolls 1 and 2 both give CrystalZone3, so two rolls lead to CrystalZone3 and one to
            // each other zone.
            switch (RandomGenerator.GetRandom(0, 4))
            {
                case 0:
                    if (this.zoneCrystalCourrante != NomZone.CrystalZone1)
                    {
                        this.zoneCrystalCourrante = NomZone.CrystalZone1;
                        Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone1.listZoneAparitionMonstre;
                        Monde.CrystalZone1.crystal.ResetVie();
                        return;
                    }
                    this.zoneCrystalCourrante = NomZone.CrystalZone2;
                    Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone2.listZoneAparitionMonstre;
                    Monde.CrystalZone2.crystal.ResetVie();
                    return;

                case 1:
                    if (this.zoneCrystalCourrante != NomZone.CrystalZone2)
                    {
                        this.zoneCrystalCourrante = NomZone.CrystalZone2;
                        Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone2.listZoneAparitionMonstre;
                        Monde.CrystalZone2.crystal.ResetVie();
                        return;
                    }
                    this.zoneCrystalCourrante = NomZone.CrystalZone3;
                    Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone3.listZoneAparitionMonstre;
                    Monde.CrystalZone3.crystal.ResetVie();
                    return;

                case 2:
                    if (this.zoneCrystalCourrante != NomZone.CrystalZone3)
                    {
                        this.zoneCrystalCourrante = NomZone.CrystalZone3;
                        Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone3.listZoneAparitionMonstre;
                        Monde.CrystalZone3.crystal.ResetVie();
                        return;
                    }
                    this.zoneCrystalCourrante = NomZone.CrystalZone4;
                    Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone4.listZoneAparitionMonstre;
                    Monde.CrystalZone4.crystal.ResetVie();
                    return;

                case 3:
                    if (this.zoneCrystalCourrante != NomZone.CrystalZone4)
                    {
                        this.zoneCrystalCourrante = NomZone.CrystalZone4;
                        Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone4.listZoneAparitionMonstre;
                        Monde.CrystalZone4.crystal.ResetVie();
                        return;
                    }
                    // Case 3 wraps from CrystalZone4 back to CrystalZone1 to keep the cycle
                    // closed.
                    this.zoneCrystalCourrante = NomZone.CrystalZone1;
                    Monde.generateurDeMonstre.zonePossible = Monde.CrystalZone1.listZoneAparitionMonstre;
                    Monde.CrystalZone1.crystal.ResetVie();
                    return;
            }
        }
    }
}
