/*
 * Holds game-wide static state: one test slot for each kind of game object, lists of stat info
 * text, an under-attack flag with its start time, and a cache of number strings. LoadChiffre must
 * run before GetStringChiffre, because listChiffre is null until then. SavedUpgradeStatus is a
 * plain bag of upgrade levels plus a point count, with public fields and a parameterless
 * constructor, the shape XmlSerializer needs.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    public static class Utils
    {
        //petit tampon à utiliser pour tester des valeurs
        public static int intTest = 0;
        public static int intTest2 = 0;
        public static int intTest3 = 0;
        public static Vector2 vectorTest;
        public static BouleEnergie bouleEnergieTest;
        public static BouleMagie bouleMagieTest;
        public static Explosion explosionTest;
        public static Fleche flecheTest;
        public static Lave laveTest;
        public static PoisonBlop poisonBlopTest;
        public static RocheFeux rocheTest;
        public static Parcho parchoTest;
        public static Player playerTest;
        public static EffetTemp effetTempTest;
        public static EffetTemp effetTempTest2;
        public static Monstre monstreTest;
        public static ZoneDegat zoneDegatTest;
        public static List<string> infoForce;
        public static List<string> infoDex;
        public static List<string> infoIntel;
        public static List<string> infoArmure;
        public static List<string> infoHeadShot;
        public static List<string> infoVita;

        public static bool AfficherUnderAttack;
        public static TimeSpan debutAttack;

        /// <summary>
        /// Each index i holds i.ToString(), so a number can be turned into text without building a
        /// new string each time.
        /// </summary>
        public static List<string> listChiffre;
        public static bool isFrench;

        /// <summary>
        /// Returns the cached string when the value is a valid index, and otherwise formats a new
        /// one. For example, 42 returns the stored "42", while -1 or 5000 falls through to
        /// ToString.
        /// </summary>
        public static string GetStringChiffre(int chiffre)
        {
            if (chiffre >= 0 && chiffre < listChiffre.Count)
            {
                return listChiffre[chiffre];
            }
            else
                return chiffre.ToString();
        }

        /// <summary>
        /// Fills entries 0 to 4999, so the index always equals the value. Calling it again replaces
        /// the whole list.
        /// </summary>
        public static void LoadChiffre()
        {
            listChiffre = new List<string>();
            for (int i = 0; i < 5000; i++)
            {
                listChiffre.Add(i.ToString());
            }
        }
    }

    public class SavedUpgradeStatus
    {
        public int NiveauOrParMonstre;
        public int NiveauCrystal;
        public int NiveauDropObjet;
        public int NiveauStatPrincipal;
        public int NiveauStatSecondaire;
        public int NiveauCompetance;
        public int NiveauCoffre;
        public int NiveauOrCoffre;
        public int NiveauNbSecondMort;
        public int NiveauParcho;
        public int NbPointUpgrade;

        /// <summary>
        /// A new save starts with every upgrade at level 0 and no points to spend.
        /// </summary>
        public SavedUpgradeStatus()
        {
            NiveauOrParMonstre = 0;
            NiveauCrystal = 0;
            NiveauDropObjet = 0;
            NiveauStatPrincipal = 0;
            NiveauStatSecondaire = 0;
            NiveauCompetance = 0;
            NiveauCoffre = 0;
            NiveauOrCoffre = 0;
            NiveauNbSecondMort = 0;
            NiveauParcho = 0;
            NbPointUpgrade = 0;
        }
    }
}
