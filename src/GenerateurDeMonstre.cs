/*
 * Builds monsters by taking a pooled Monstre, placing it at a random point inside one of the spawn
 * rectangles, and filling in per-type stats that grow with a difficulty factor and, for dragons
 * and demons, with the player count. GenererMonstre drives everything: GetPosition writes the
 * shared point p, the monster's centre and sprite position are derived from it, one Creer method
 * per type fills in hitboxes, speed, life and damage, and wave monsters are then aimed at their
 * zone's crystal. Every Creer method writes into the shared field monstreTemp, so it only works
 * inside a GenererMonstre call, and two builds must not interleave on one instance.
 * RandomGenerator is a static wrapper around one Random used for spawn points and timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;



namespace Xbox360Deffender
{
    public class GenerateurDeMonstre
    {
        /// <summary>
        /// The monster currently being built; each Creer method writes into it and the next
        /// GenererMonstre call replaces it, so the returned reference is the caller's only lasting
        /// handle.
        /// </summary>
        private Monstre monstreTemp;
        /// <summary>
        /// Spawn rectangles, assigned by the caller since the constructor leaves this null; it must
        /// hold at least one rectangle, because with Count 0 GetPosition asks for index 0 and the
        /// list indexer throws.
        /// </summary>
        public List<Rectangle> zonePossible;

        public GenerateurDeMonstre()
        {
        }

        /// <summary>
        /// Scratch values written by GetPosition and read right after; Rectangle and Point are
        /// structs, so assigning p to pointCentrale copies it and later calls cannot move an
        /// earlier monster.
        /// </summary>
        private Rectangle rectangleTest;
        private Point p;
        /// <summary>
        /// Holds the pooled effect handed to a dragon's Flame; only the three dragon builders set
        /// it.
        /// </summary>
        private EffetTemp effetTempTest;

        /// <summary>
        /// Returns the same object held in monstreTemp; facteurDiff scales stats inside the Creer
        /// methods, and _zone is passed to Load and, when inWave is true, also picks the crystal to
        /// walk toward.
        /// </summary>
        public Monstre GenererMonstre(TypeDeMonstre _type, int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp = Monde.objectPool.GetMonstre();

            // Must run before the centre is assigned, since it is what fills p.
            GetPosition();

            monstreTemp.pointCentrale = p;
            // The sprite's top-left corner sits 50 left of and 70 above the centre; for p = (400,
            // 300) the position becomes (350, 230).
            monstreTemp.position.X = monstreTemp.pointCentrale.X - 50;
            monstreTemp.position.Y = monstreTemp.pointCentrale.Y - 70;

            // A type missing from this switch gets only its position, with no stats and no Load
            // call.
            switch (_type)
            {
                case TypeDeMonstre.Orc:
                    CreerOrc(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.Demon:
                    CreerDemon(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.Skelet:
                    CreerSkelet(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.GreenZombie:
                    CreerGreenZombie(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.IceTroll:
                    CreerIceTroll(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.LavaTroll:
                    CreerLavaTroll(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.Mummy:
                    CreerMummy(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.MushyMan:
                    CreerMushyMan(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.Ogre:
                    CreerOgre(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.RedSpyder:
                    CreerRedSpyder(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.RedZombie:
                    CreerRedZombie(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.SwordSkelt:
                    CreerSwordSkelt(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.DragonRouge:
                    CreerDragonRouge(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.DragonBlanc:
                    CreerDragonBlanc(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.DragonBleu:
                    CreerDragonBleu(facteurDiff, _zone, inWave);
                    break;
                case TypeDeMonstre.ArcherSkelet:
                    CreerArcherSkelet(facteurDiff, _zone, inWave);
                    break;
            }

            // Non-wave monsters get neither a destination nor a direction here; a zone outside the
            // four crystal zones keeps whatever destination the object already had, yet
            // setDirection still runs.
            if (inWave)
            {
                switch (_zone)
                {
                    case NomZone.CrystalZone1:
                        monstreTemp.destination = Monde.CrystalZone1.crystal.pointCentrale;
                        break;
                    case NomZone.CrystalZone2:
                        monstreTemp.destination = Monde.CrystalZone2.crystal.pointCentrale;
                        break;
                    case NomZone.CrystalZone3:
                        monstreTemp.destination = Monde.CrystalZone3.crystal.pointCentrale;
                        break;
                    case NomZone.CrystalZone4:
                        monstreTemp.destination = Monde.CrystalZone4.crystal.pointCentrale;
                        break;
                }

                monstreTemp.setDirection();
            }

            return monstreTemp;
        }

        /// <summary>
        /// The toughest dragon: life is 5000 per difficulty step plus 2500 per extra player, and
        /// its flame freezes with a fixed 0.5 value that does not scale with difficulty.
        /// </summary>
        private void CreerDragonBleu(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.DragonBleu;

            // Eight target-detector offsets around the sprite, the same set used by all three
            // dragons; the dragons also set a 50x50 detector rectangle, which the other monsters
            // do not set here.
            monstreTemp.detecteurDeCible.Load(new Point(101, 15), new Point(8, 96), new Point(5, 15),
                                new Point(101, 96), new Point(-9, 57), new Point(117, 57), new Point(51, -1),
                                new Point(50, 106));

            monstreTemp.detecteurDeCible.rectangle.Width = 50;
            monstreTemp.detecteurDeCible.rectangle.Height = 50;
            monstreTemp.rectangleDetecteurDegat.Width = 50;
            monstreTemp.rectangleDetecteurDegat.Height = 35;

            monstreTemp.rectangleDegatPosition.X = 59;
            monstreTemp.rectangleDegatPosition.Y = 63;

            monstreTemp.speed = 2.6f;
            // Example: facteurDiff 2 with 3 players gives 5000*2 + 2500*2 = 15000, and Vie starts
            // full at that value.
            monstreTemp.maxVie = 5000 * facteurDiff + 2500 * (Monde.NbPlayer - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            // A fresh pooled effect is taken for each dragon and wrapped in a new Flame, so
            // dragons never share an effect object.
            effetTempTest = Monde.objectPool.GetEffetTemp();
            // Gelle effect with a 5-second TimeSpan, a zero TimeSpan and value 0.5f.
            effetTempTest.Load(TypeEffetTemp.Gelle, new TimeSpan(0, 0, 5), TimeSpan.Zero, 0.5f);

            monstreTemp.degatCourant.nbDegatNormaux = 9 * facteurDiff;

            monstreTemp.flame = new Flame(effetTempTest, TypeFlame.Glace);

            // Load is called last, after type, hitboxes and stats are already in place.
            monstreTemp.Load(TypeDeMonstre.DragonBleu, _zone, inWave);
        }

        private void CreerDragonBlanc(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.DragonBlanc;

            monstreTemp.detecteurDeCible.Load(new Point(101, 15), new Point(8, 96), new Point(5, 15),
                                 new Point(101, 96), new Point(-9, 57), new Point(117, 57), new Point(51, -1),
                                 new Point(50, 106));

            monstreTemp.detecteurDeCible.rectangle.Width = 50;
            monstreTemp.detecteurDeCible.rectangle.Height = 50;
            monstreTemp.rectangleDetecteurDegat.Width = 50;
            monstreTemp.rectangleDetecteurDegat.Height = 35;

            monstreTemp.rectangleDegatPosition.X = 59;
            monstreTemp.rectangleDegatPosition.Y = 63;
            monstreTemp.speed = 2.4f;
            // Reduces to 3500*facteurDiff + 1750*(NbPlayer - 1); facteurDiff 3 with 2 players
            // gives 3500 + 7000 + 1750 = 12250.
            monstreTemp.maxVie = 3500 + 3500 * (facteurDiff - 1) + 1750 * (Monde.NbPlayer - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            effetTempTest = Monde.objectPool.GetEffetTemp();
            // Poison effect with TimeSpans of 9 s and 3 s and a value of 10 per difficulty step,
            // e.g. 30 at facteurDiff 3.
            effetTempTest.Load(TypeEffetTemp.Poison, new TimeSpan(0, 0, 9), new TimeSpan(0, 0, 3), 10 * facteurDiff);

            monstreTemp.flame = new Flame(effetTempTest, TypeFlame.Poison);

            monstreTemp.degatCourant.nbDegatNormaux = 6 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.DragonBlanc, _zone, inWave);
        }

        /// <summary>
        /// Picks a rectangle uniformly, then a point inside it; upper bounds are exclusive, so a
        /// rectangle at (100, 200) sized 50x40 yields X in 100..149 and Y in 200..239.
        /// </summary>
        private void GetPosition()
        {
            // With one rectangle no random index is drawn; the coordinates below are still random.
            if (zonePossible.Count == 1)
            {
                rectangleTest = zonePossible[0];
            }
            else
            {
                rectangleTest = zonePossible[RandomGenerator.GetRandom(0, zonePossible.Count)];
            }

            // A zero width or height gives Next(x, x), which returns x, so the point lies on that
            // edge.
            p.X = RandomGenerator.GetRandom(rectangleTest.X, rectangleTest.X + rectangleTest.Width);
            p.Y = RandomGenerator.GetRandom(rectangleTest.Y, rectangleTest.Y + rectangleTest.Height);
        }

        /// <summary>
        /// Slowest of the skeletons at a fixed 1.5; life 110 + 425 per extra difficulty step, so
        /// 960 at facteurDiff 3.
        /// </summary>
        private void CreerArcherSkelet(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.ArcherSkelet;

            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            // The 21x51 damage box at offset (37, 29) is shared by every humanoid type below.
            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.maxVie = 110 + 425 * (facteurDiff - 1);
            monstreTemp.speed = 1.5f;
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 9 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.ArcherSkelet, _zone, inWave);
        }

        /// <summary>
        /// Weakest dragon: life 2000*facteurDiff + 1000 per extra player; its flame burns.
        /// </summary>
        private void CreerDragonRouge(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.DragonRouge;

            monstreTemp.detecteurDeCible.Load(new Point(101, 15), new Point(8, 96), new Point(5, 15),
                                 new Point(101, 96), new Point(-9, 57), new Point(117, 57), new Point(51, -1),
                                 new Point(50, 106));

            monstreTemp.detecteurDeCible.rectangle.Width = 50;
            monstreTemp.detecteurDeCible.rectangle.Height = 50;
            monstreTemp.rectangleDetecteurDegat.Width = 50;
            monstreTemp.rectangleDetecteurDegat.Height = 35;

            monstreTemp.rectangleDegatPosition.X = 59;
            monstreTemp.rectangleDegatPosition.Y = 63;
            monstreTemp.speed = 2.2f;
            monstreTemp.maxVie = 2000 + 2000 * (facteurDiff - 1) + 1000 * (Monde.NbPlayer - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            effetTempTest = Monde.objectPool.GetEffetTemp();
            // Burn effect with TimeSpans of 1 s and 500 ms (the five-argument constructor ends in
            // milliseconds) and a value of 2 per difficulty step.
            effetTempTest.Load(TypeEffetTemp.Brulure, new TimeSpan(0, 0, 1), new TimeSpan(0, 0, 0,0,500), 2 * facteurDiff);

            monstreTemp.flame = new Flame(effetTempTest, TypeFlame.Feux);

            monstreTemp.degatCourant.nbDegatNormaux = 3 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.DragonRouge, _zone, inWave);
        }

        /// <summary>
        /// Life 175 + 500 per extra difficulty step; speed rises with difficulty.
        /// </summary>
        private void CreerSwordSkelt(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.SwordSkelt;

            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.maxVie = 175 + 500 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 9 * facteurDiff;
            // facteurDiff 1 gives 2.0 and facteurDiff 5 gives 2.4.
            monstreTemp.speed = 1.9f + 0.1f * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.SwordSkelt, _zone, inWave);
        }

        /// <summary>
        /// Fixed speed 2; life 450 + 800 per extra step, e.g. 2050 at facteurDiff 3; damage 16 per
        /// step.
        /// </summary>
        private void CreerRedZombie(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.RedZombie;
            
            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.speed = 2f;

            monstreTemp.maxVie = 450 + 800 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 16 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.RedZombie, _zone, inWave);
        }

        /// <summary>
        /// Uses its own detector offsets and a 41x34 damage box at (29, 32) instead of the humanoid
        /// 21x51 box.
        /// </summary>
        private void CreerRedSpyder(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.RedSpyder;

            monstreTemp.detecteurDeCible.Load(new Point(65, 9), new Point(10, 64), new Point(11, 9),
                        new Point(65, 65), new Point(3, 38), new Point(71, 38), new Point(36, 5),
                        new Point(36, 71));

            monstreTemp.rectangleDetecteurDegat.Width = 41;
            monstreTemp.rectangleDetecteurDegat.Height = 34;

            monstreTemp.rectangleDegatPosition.X = 29;
            monstreTemp.rectangleDegatPosition.Y = 32;

            monstreTemp.Load(TypeDeMonstre.RedSpyder, _zone, inWave);
        }

        /// <summary>
        /// Heavy hitter: damage 20 per step and life 850 + 2000 per extra step, 2850 at facteurDiff
        /// 2, at speed 2.5.
        /// </summary>
        private void CreerOgre(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.Ogre;

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.degatCourant.nbDegatNormaux = 20 *facteurDiff;
            monstreTemp.maxVie = 850 + 2000 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;
            monstreTemp.speed = 2.5f;

            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.Load(TypeDeMonstre.Ogre, _zone, inWave);
        }

        /// <summary>
        /// Deals by far the most damage, 110 per difficulty step, with life 200 + 700 per extra
        /// step.
        /// </summary>
        private void CreerMushyMan(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.MushyMan;
            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.degatCourant.nbDegatNormaux = 110 * facteurDiff;
            monstreTemp.maxVie = 200 + 700 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.speed = 2.5f;

            monstreTemp.Load(TypeDeMonstre.MushyMan, _zone, inWave);

            // Assigned after Load, so this random delay of 1000 to 7999 ms is what the monster
            // keeps whatever Load does to tempApparition.
            monstreTemp.tempApparition = TimeSpan.FromMilliseconds(
                RandomGenerator.GetRandom(1000, 8000));
        }

        /// <summary>
        /// Life 500 + 1500 per extra difficulty step and damage 16 per step.
        /// </summary>
        private void CreerMummy(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.Mummy;

            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.maxVie = 500 + 1500 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 16 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.Mummy, _zone, inWave);
        }

        /// <summary>
        /// Slow at speed 1; life 2000 + 3000 per extra difficulty step, 5000 at facteurDiff 2.
        /// </summary>
        private void CreerLavaTroll(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.LavaTroll;

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.speed = 1f;
            monstreTemp.maxVie = 2000 + 3000 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 12 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.LavaTroll, _zone, inWave);

            // Here the detector is loaded after Load rather than before it.
            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));
        }

        /// <summary>
        /// Tankiest non-dragon: life 3000 + 4000 per extra step, so 7000 at facteurDiff 2, at speed
        /// 1.
        /// </summary>
        private void CreerIceTroll(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.IceTroll;

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.speed = 1f;
            monstreTemp.maxVie = 3000 + 4000 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 16 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.IceTroll, _zone, inWave);

            // As with the lava troll, the detector is loaded after Load.
            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));
        }

        /// <summary>
        /// Slow at 1.3 with life 200 + 500 per extra step and damage 12 per step.
        /// </summary>
        private void CreerGreenZombie(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.GreenZombie;

            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.speed = 1.3f;

            monstreTemp.maxVie = 200 + 500 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 12 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.GreenZombie, _zone, inWave);
        }

        /// <summary>
        /// Weakest monster: life 75 + 300 per extra step; at facteurDiff 2 that is 375 life and
        /// speed 1.8 + 0.2 = 2.0.
        /// </summary>
        private void CreerSkelet(int facteurDiff, NomZone _zone, bool inWave)
        {
            monstreTemp.type = TypeDeMonstre.Skelet;

            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.speed = 1.8f + 0.1f * facteurDiff;
            monstreTemp.maxVie = 75 + 300 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 5 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.Skelet, _zone, inWave);
        }

        /// <summary>
        /// Fastest type at 3.2 and also scaled by player count: facteurDiff 2 with 4 players gives
        /// 1000 + 1500 + 1800 = 4300 life.
        /// </summary>
        private void CreerDemon(int facteurDiff, NomZone _zone, bool iswave)
        {
            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.type = TypeDeMonstre.Demon;
            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;

            monstreTemp.maxVie = 1000 + 1500 * (facteurDiff - 1) + 600 * (Monde.NbPlayer - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 12 * facteurDiff;
            monstreTemp.speed = 3.2f;

            monstreTemp.Load(TypeDeMonstre.Demon, _zone, iswave);
        }

        /// <summary>
        /// Speed 2.5, life 350 + 600 per extra step and damage 18 per step, so 950 life and 36
        /// damage at facteurDiff 2.
        /// </summary>
        private void CreerOrc(int facteurDiff, NomZone _zone, bool iswave)
        {
            monstreTemp.detecteurDeCible.Load(new Point(61, 4), new Point(9, 70), new Point(7, 4),
                        new Point(60, 70), new Point(6, 36), new Point(58, 36), new Point(33, 4),
                        new Point(33, 70));

            monstreTemp.type = TypeDeMonstre.Orc;

            monstreTemp.speed = 2.5f;

            monstreTemp.rectangleDetecteurDegat.Width = 21;
            monstreTemp.rectangleDetecteurDegat.Height = 51;

            monstreTemp.rectangleDegatPosition.X = 37;
            monstreTemp.rectangleDegatPosition.Y = 29;
            monstreTemp.maxVie = 350 + 600 * (facteurDiff - 1);
            monstreTemp.Vie = monstreTemp.maxVie;

            monstreTemp.degatCourant.nbDegatNormaux = 18 * facteurDiff;

            monstreTemp.Load(TypeDeMonstre.Orc, _zone, iswave);
        }
    }

    /// <summary>
    /// One process-wide Random shared by every caller, so all draws come from a single sequence.
    /// </summary>
    public static class RandomGenerator
    {
        public static TimeSpan dernierApel;
        /// <summary>
        /// The seed is the current millisecond squared, so it takes one of at most 1000 values from
        /// 0 to 998001.
        /// </summary>
        public static Random rnd = new Random (DateTime.Now.Millisecond * DateTime.Now.Millisecond);

        /// <summary>
        /// maxValue is exclusive; equal bounds return minValue, and minValue greater than maxValue
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static int GetRandom(int minValue, int maxValue)
        {
            return rnd.Next(minValue, maxValue);
        }

        /// <summary>
        /// Returns 0 to 99 inclusive, so a check like GetPourcentage() &lt; 25 succeeds for 25 of
        /// the 100 values.
        /// </summary>
        public static int GetPourcentage()
        {
            return rnd.Next(100);
        }
    }
}
