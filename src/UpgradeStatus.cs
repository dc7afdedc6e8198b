/*
 * Keeps the player's ten upgrade levels and the unspent upgrade points, along with the text shown
 * for each upgrade. PrepareToSave copies the public level fields into savedUpgradeStatus before
 * that object is stored, and setLoaded copies them back after it has been filled from a save. The
 * description lists are built once in the constructor, in French or English according to
 * Utils.isFrench.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class UpgradeStatus
    {

        /// <summary>
        /// Mirrors the level fields only right after PrepareToSave or setLoaded, since nothing else
        /// copies values between them.
        /// </summary>
        public SavedUpgradeStatus savedUpgradeStatus;


        /// <summary>
        /// Information sur les upgrade
        /// </summary>
        public List<string> InfoNiveauOrParMonstre;
        /// <summary>
        /// Each list is laid out for display: the first string is the title, the middle strings are
        /// a description already split into short lines, and the last string states the cost. Both
        /// languages put the same number of strings in each list.
        /// </summary>
        public List<string> InfoNiveauCrystal;
        public List<string> InfoNiveauDropObjet;
        public List<string> InfoNiveauStatPrincipal;
        public List<string> InfoNiveauStatSecondaire;
        /// <summary>
        /// Describes the level kept in NiveauCompetance.
        /// </summary>
        public List<string> InfoNiveauStatCompetance;
        public List<string> InfoNiveauCoffre;
        public List<string> InfoNiveauOrCoffre;
        /// <summary>
        /// Describes the level kept in NiveauNbSecondMort.
        /// </summary>
        public List<string> InfoNbSecondMort;
        /// <summary>
        /// Describes the level kept in NiveauParcho.
        /// </summary>
        public List<string> InfoParcho;

        /// <summary>
        /// Permet de savoir les niveaux 
        /// </summary>
        public int NiveauOrParMonstre = 0;
        public int NiveauCrystal = 0;
        public int NiveauDropObjet = 0;
        public int NiveauStatPrincipal = 0;
        public int NiveauStatSecondaire = 0;
        public int NiveauCompetance = 0;
        public int NiveauCoffre = 0;
        public int NiveauOrCoffre = 0;
        public int NiveauNbSecondMort = 0;
        public int NiveauParcho = 0;
        /// <summary>
        /// Unspent upgrade points; unlike the ten level fields above it, it has no description
        /// list.
        /// </summary>
        public int NbPointUpgrade = 0;

        public UpgradeStatus()
        {         
            // The language is fixed here; changing Utils.isFrench later leaves the lists in the
            // old language until a new UpgradeStatus is built.
            if (Utils.isFrench)
                LoadInfoFR();
            else
                LoadInfoEN();

            // Built after the lists. Its values are not taken from the level fields until
            // PrepareToSave runs.
            savedUpgradeStatus = new SavedUpgradeStatus();
        }

        /// <summary>
        /// Must run before savedUpgradeStatus is written out. It copies eleven fields, the ten
        /// levels plus NbPointUpgrade, so a new level field needs a line here and another in
        /// setLoaded, or its value is lost across a save and load.
        /// </summary>
        public void PrepareToSave()
        {
            savedUpgradeStatus.NiveauCoffre = NiveauCoffre;
            savedUpgradeStatus.NiveauCompetance = NiveauCompetance;
            savedUpgradeStatus.NiveauCrystal = NiveauCrystal;
            savedUpgradeStatus.NiveauDropObjet = NiveauDropObjet;
            savedUpgradeStatus.NiveauNbSecondMort = NiveauNbSecondMort;
            savedUpgradeStatus.NiveauOrCoffre = NiveauOrCoffre;
            savedUpgradeStatus.NiveauOrParMonstre = NiveauOrParMonstre;
            savedUpgradeStatus.NiveauParcho = NiveauParcho;
            savedUpgradeStatus.NiveauStatPrincipal = NiveauStatPrincipal;
            savedUpgradeStatus.NiveauStatSecondaire = NiveauStatSecondaire;
            savedUpgradeStatus.NbPointUpgrade = NbPointUpgrade;
        }

        /// <summary>
        /// Reverse of PrepareToSave: overwrites the live fields with whatever savedUpgradeStatus
        /// holds at call time, so it belongs after that object has been filled or replaced. The
        /// description lists are left unchanged.
        /// </summary>
        public void setLoaded()
        {
            NiveauCoffre = savedUpgradeStatus.NiveauCoffre;
            NiveauCompetance = savedUpgradeStatus.NiveauCompetance;
            NiveauCrystal = savedUpgradeStatus.NiveauCrystal;
            NiveauDropObjet = savedUpgradeStatus.NiveauDropObjet;
            NiveauNbSecondMort = savedUpgradeStatus.NiveauNbSecondMort;
            NiveauOrCoffre = savedUpgradeStatus.NiveauOrCoffre;
            NiveauOrParMonstre = savedUpgradeStatus.NiveauOrParMonstre;
            NiveauParcho = savedUpgradeStatus.NiveauParcho;
            NiveauStatPrincipal = savedUpgradeStatus.NiveauStatPrincipal;
            NiveauStatSecondaire = savedUpgradeStatus.NiveauStatSecondaire;
            NbPointUpgrade = savedUpgradeStatus.NbPointUpgrade;
        }

        /// <summary>
        /// English text. The numbers in these strings are display text only; nothing in this class
        /// reads them back or ties them to the level fields, so editing one here changes only what
        /// is shown.
        /// </summary>
        void LoadInfoEN()
        {
            //info des upgrade
            InfoNiveauOrParMonstre = new List<string>(6);
            InfoNiveauOrParMonstre.Add("Gold Drop");
            InfoNiveauOrParMonstre.Add("Increases the number of");
            InfoNiveauOrParMonstre.Add("gold given by monsters.");
            InfoNiveauOrParMonstre.Add("+ 10 min. by level.");
            InfoNiveauOrParMonstre.Add("+ 30 max. by level.");
            InfoNiveauOrParMonstre.Add("Cost: 1 + 1 by level.");

            // The constructor argument is only an initial capacity. A list can hold more or fewer
            // strings than it states, as InfoNiveauStatSecondaire shows with capacity 6 and four
            // entries.
            InfoNiveauCrystal = new List<string>(5);
            InfoNiveauCrystal.Add("Crystal");
            InfoNiveauCrystal.Add("Increases the maximum");
            InfoNiveauCrystal.Add("crystal life.");
            InfoNiveauCrystal.Add("+ 500 by level.");
            InfoNiveauCrystal.Add("Cost: 1.");

            // This list and InfoNbSecondMort carry an extra "Max level: 5." line before the cost,
            // which makes each of them seven strings long.
            InfoNiveauDropObjet = new List<string>(7);
            InfoNiveauDropObjet.Add("Item Drop");
            InfoNiveauDropObjet.Add("Increases the chance");
            InfoNiveauDropObjet.Add("of having an object");
            InfoNiveauDropObjet.Add("when a monster dies.");
            InfoNiveauDropObjet.Add("+ 5 percent by level.");
            InfoNiveauDropObjet.Add("Max level : 5.");
            InfoNiveauDropObjet.Add("Cost: 2 + 1 by level");

            InfoNiveauStatPrincipal = new List<string>(4);
            InfoNiveauStatPrincipal.Add("Main Stat.");
            InfoNiveauStatPrincipal.Add("Gives a point of");
            InfoNiveauStatPrincipal.Add("main stat.");
            InfoNiveauStatPrincipal.Add("Cost: 1.");

            InfoNiveauStatSecondaire = new List<string>(6);
            InfoNiveauStatSecondaire.Add("Secondary Stat.");
            InfoNiveauStatSecondaire.Add("Gives a point of");
            InfoNiveauStatSecondaire.Add("Secondary Stat.");
            InfoNiveauStatSecondaire.Add("Cost: 1.");



            InfoNiveauStatCompetance = new List<string>(6);
            InfoNiveauStatCompetance.Add("Spell point");
            InfoNiveauStatCompetance.Add("Gives a point for");
            InfoNiveauStatCompetance.Add("spell.");
            InfoNiveauStatCompetance.Add("Cost: 2.");

            InfoNiveauCoffre = new List<string>(6);
            InfoNiveauCoffre.Add("Treasure Item");
            InfoNiveauCoffre.Add("Increases the number of");
            InfoNiveauCoffre.Add("Item in the treasure");
            InfoNiveauCoffre.Add("chest.");
            InfoNiveauCoffre.Add("+ 1 by level.");
            InfoNiveauCoffre.Add("Cost: 1");

            InfoNiveauOrCoffre = new List<string>(6);
            InfoNiveauOrCoffre.Add("Treasure Gold");
            InfoNiveauOrCoffre.Add("Increases the number of");
            InfoNiveauOrCoffre.Add("gold in all treasure");
            InfoNiveauOrCoffre.Add("chest.");
            InfoNiveauOrCoffre.Add("+ 100 by level.");
            InfoNiveauOrCoffre.Add("Cost: 1 + 1 by level.");

            InfoNbSecondMort = new List<string>(7);
            InfoNbSecondMort.Add("Number of second death");
            InfoNbSecondMort.Add("Reduces the number");
            InfoNbSecondMort.Add("of seconds before ");
            InfoNbSecondMort.Add("reviving.");
            InfoNbSecondMort.Add("-1 sec. by level.");
            InfoNbSecondMort.Add("Max level: 5.");
            InfoNbSecondMort.Add("Cost: 1");

            // The four object lines are padded with spaces so their colons line up when every
            // character has the same width; the French version pads to a shorter width.
            InfoParcho = new List<string>(8);
            InfoParcho.Add("Scrolls");
            InfoParcho.Add("Increases the life");
            InfoParcho.Add("of each scrolls");
            InfoParcho.Add("Cactus       : +  50");
            InfoParcho.Add("Trunk        : + 100");
            InfoParcho.Add("Barrel       : + 150");
            InfoParcho.Add("Stone column : + 200");
            InfoParcho.Add("Cost: 1 + 1 by level.");
            
        }

        /// <summary>
        /// French text for the same ten lists. Each has the same number of strings as in
        /// LoadInfoEN, so each index holds the matching line in both languages.
        /// </summary>
        void LoadInfoFR()
        {
            //info des upgrade
            InfoNiveauOrParMonstre = new List<string>(6);
            InfoNiveauOrParMonstre.Add("Drop d'or");
            InfoNiveauOrParMonstre.Add("Augmente le nombre d'or");
            InfoNiveauOrParMonstre.Add("donne par les monstres.");
            InfoNiveauOrParMonstre.Add("+ 10 min. par niveau.");
            InfoNiveauOrParMonstre.Add("+ 30 max. par niveau.");
            InfoNiveauOrParMonstre.Add("Cout: 1 + 1 par niveau.");

            InfoNiveauCrystal = new List<string>(5);
            InfoNiveauCrystal.Add("Crystal");
            InfoNiveauCrystal.Add("Augmente la vie maximum");
            InfoNiveauCrystal.Add("du crystal.");
            InfoNiveauCrystal.Add("+ 500 par niveau.");
            InfoNiveauCrystal.Add("Cout: 1.");

            InfoNiveauDropObjet = new List<string>(7);
            InfoNiveauDropObjet.Add("Drop d'objet");
            InfoNiveauDropObjet.Add("Augmente la chance");
            InfoNiveauDropObjet.Add("d'avoir un objet lors de ");
            InfoNiveauDropObjet.Add("la mort d'un monstres.");
            InfoNiveauDropObjet.Add("+ 5 pourcent par niveau.");
            InfoNiveauDropObjet.Add("Niveau max: 5.");
            InfoNiveauDropObjet.Add("Cout: 2 + 1 par niveau");

            InfoNiveauStatPrincipal = new List<string>(4);
            InfoNiveauStatPrincipal.Add("Point stat. principal");
            InfoNiveauStatPrincipal.Add("Donne un point de");
            InfoNiveauStatPrincipal.Add("de stat. principal");
            InfoNiveauStatPrincipal.Add("Cout: 1.");

            InfoNiveauStatSecondaire = new List<string>(6);
            InfoNiveauStatSecondaire.Add("Point stat. secondaire");
            InfoNiveauStatSecondaire.Add("Donne un point de");
            InfoNiveauStatSecondaire.Add("de stat. secondaire");
            InfoNiveauStatSecondaire.Add("Cout: 1.");

            InfoNiveauStatCompetance = new List<string>(6);
            InfoNiveauStatCompetance.Add("Point Competance");
            InfoNiveauStatCompetance.Add("Donne un point de");
            InfoNiveauStatCompetance.Add("de competance");
            InfoNiveauStatCompetance.Add("Cout: 2.");

            InfoNiveauCoffre = new List<string>(6);
            InfoNiveauCoffre.Add("Item Tresor");
            InfoNiveauCoffre.Add("Augmente le nombre ");
            InfoNiveauCoffre.Add("d'objet dans le coffre aux");
            InfoNiveauCoffre.Add("tresors.");
            InfoNiveauCoffre.Add("+ 1 par niveau.");
            InfoNiveauCoffre.Add("Cout: 1");

            InfoNiveauOrCoffre = new List<string>(6);
            InfoNiveauOrCoffre.Add("Or Tresor");
            InfoNiveauOrCoffre.Add("Augmente le nombre d'Or");
            InfoNiveauOrCoffre.Add("dans les coffres aux");
            InfoNiveauOrCoffre.Add("tresors.");
            InfoNiveauOrCoffre.Add("+ 100 par niveau.");
            InfoNiveauOrCoffre.Add("Cout: 1 + 1 par niveau.");

            InfoNbSecondMort = new List<string>(7);
            InfoNbSecondMort.Add("Nombre seconde mort");
            InfoNbSecondMort.Add("Reduit le nombre de ");
            InfoNbSecondMort.Add("seconde avant de ");
            InfoNbSecondMort.Add("revivre.");
            InfoNbSecondMort.Add("-1 sec. par niveau.");
            InfoNbSecondMort.Add("Niveau max: 5.");
            InfoNbSecondMort.Add("Cout: 1");

            InfoParcho = new List<string>(8);
            InfoParcho.Add("Parchemin");
            InfoParcho.Add("Augmente la vie");
            InfoParcho.Add("des parchemins");
            InfoParcho.Add("Cactus  : +  50");
            InfoParcho.Add("Tronc   : + 100");
            InfoParcho.Add("Baril   : + 150");
            InfoParcho.Add("Colonne : + 200");
            InfoParcho.Add("Cout: 1 + 1 par niveau.");
        }
            
    }
}
