/*
 * Holds the shop's fixed prices and, for each of four potions and four scrolls, a list of display
 * lines: name, effect and a price line. The constructor fills them once, in French or English,
 * depending on Utils.isFrench. Prices are ints set separately from the price text, so changing a
 * price means editing both the field and its matching string in both languages.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
	/// <summary>
	/// cette classe sert a handler le magasin du personnage
	/// </summary>
    public class Magasin
    {
		/// <summary>
		/// Potion prices are 100, 500, 1000 and 1000 in both languages.
		/// </summary>
		public int PrixPotionSoinPetite;
		public int PrixPotionSoin;
		public int PrixPotionStopCoolDown;
		public int PrixPotionResurec;

		/// <summary>
		/// Scroll prices are 250, 500, 1000 and 3000; their effect lines give 200, 400, 800 and
		/// 1200 life.
		/// </summary>
		public int PrixParchoCactus;
		public int PrixParchoTronc;
		public int PrixParchoBaril;
		public int PrixParchoColonne;

        /// <summary>
        /// The lists are created here and only appended to by the load methods, so calling
        /// LoadInfoFR or LoadInfoEN again adds a second copy of every line.
        /// </summary>
        public List<string> listInfoPotionSoinPetite = new List<string>();
        public List<string> listInfoPotionSoin = new List<string>();
        /// <summary>
        /// This list has four lines instead of three: its effect text is split over two entries, so
        /// its price line is at index 3 rather than 2.
        /// </summary>
        public List<string> listInfoPotionStopCoolDown = new List<string>();
		public List<string> listInfoPotionResurec = new List<string>();

        public List<string> listInfoParchoCactus = new List<string>();
        public List<string> listInfoParchoTronc = new List<string>();
        public List<string> listInfoParchoBaril = new List<string>();
        public List<string> listInfoParchoColonne = new List<string>();

		/// <summary>
		/// Scratch holder reused for each line before it is added.
		/// </summary>
		string info;

		/// <summary>
		/// Only one language is loaded, so the lists never mix French and English lines.
		/// </summary>
		public Magasin()
		{
			if(Utils.isFrench)
                LoadInfoFR();
			else
				LoadInfoEN();
		}

		/// <summary>
		/// Sets each price field, then adds that item's lines in order: index 0 is the name, the
		/// effect follows, and the price line comes last.
		/// </summary>
		public void LoadInfoFR()
		{
			// le prix
			this.PrixParchoCactus = 250;

			// les infos
			info = "Cactus";
			this.listInfoParchoCactus.Add(info);

			info = "200 de vie";
			this.listInfoParchoCactus.Add(info);

			// The price text is a literal and is not built from PrixParchoCactus.
			info = "Prix : 250";
			this.listInfoParchoCactus.Add(info);

			// le prix
			this.PrixParchoTronc = 500;

			// les infos
			info = "Tronc";
			this.listInfoParchoTronc.Add(info);

			info = "400 de vie";
			this.listInfoParchoTronc.Add(info);

			info = "Prix : 500";
			this.listInfoParchoTronc.Add(info);

			// le prix
			this.PrixParchoBaril = 1000;

			// les infos
			info = "Baril";
			this.listInfoParchoBaril.Add(info);

			info = "800 de vie";
			this.listInfoParchoBaril.Add(info);

			info = "Prix : 1000";
			this.listInfoParchoBaril.Add(info);

			// le prix
			this.PrixParchoColonne = 3000;

			// les infos
			info = "Colonne de Pierre";
			this.listInfoParchoColonne.Add(info);

			info = "1200 de vie";
			this.listInfoParchoColonne.Add(info);

			info = "Prix : 3000";
			this.listInfoParchoColonne.Add(info);

			// le prix
			this.PrixPotionSoinPetite = 100;

			// les infos
			info = "Potion Soin Petite";
			this.listInfoPotionSoinPetite.Add(info);

            info = "Soigne 300 p.v.";
			this.listInfoPotionSoinPetite.Add(info);

			info = "Prix : 100";
			this.listInfoPotionSoinPetite.Add(info);

			// le prix
			this.PrixPotionSoin = 500;

			// les infos
			info = "Potion Soin";
			this.listInfoPotionSoin.Add(info);

            info = "Soigne 600 p.v.";
			this.listInfoPotionSoin.Add(info);

			info = "Prix : 500";
			this.listInfoPotionSoin.Add(info);

			// le prix
			this.PrixPotionStopCoolDown = 1000;

			// les infos
            info = "Potion reduit Cool Down";
			this.listInfoPotionStopCoolDown.Add(info);

            // The effect text spans this entry and the next.
            info = "Reduit tout les Cool Down";
			this.listInfoPotionStopCoolDown.Add(info);

            info = "de 10 sec.";
			this.listInfoPotionStopCoolDown.Add(info);

			info = "Prix : 1000";
			this.listInfoPotionStopCoolDown.Add(info);

			// le prix
			this.PrixPotionResurec = 1000;

			// les infos
            info = "Resurrection";
			this.listInfoPotionResurec.Add(info);

			info = "Ressuscite et vie max";
			this.listInfoPotionResurec.Add(info);

			info = "Prix : 1000";
			this.listInfoPotionResurec.Add(info);
		}

		/// <summary>
		/// Uses the same prices and the same number and order of lines as LoadInfoFR, so code that
		/// reads an entry by index gets the same meaning in either language.
		/// </summary>
		public void LoadInfoEN()
		{
			// le prix
			this.PrixParchoCactus = 250;

			// les infos
			info = "Cactus";
			this.listInfoParchoCactus.Add(info);

			info = "200 hit point";
			this.listInfoParchoCactus.Add(info);

			info = "Price : 250";
			this.listInfoParchoCactus.Add(info);

			// le prix
			this.PrixParchoTronc = 500;

			// les infos
			info = "Trunk";
			this.listInfoParchoTronc.Add(info);

			info = "400 hit point";
			this.listInfoParchoTronc.Add(info);

			info = "Price : 500";
			this.listInfoParchoTronc.Add(info);

			// le prix
			this.PrixParchoBaril = 1000;

			// les infos
			info = "Barrel";
			this.listInfoParchoBaril.Add(info);

			info = "800 hit point";
			this.listInfoParchoBaril.Add(info);

			info = "Price : 1000";
			this.listInfoParchoBaril.Add(info);

			// le prix
			this.PrixParchoColonne = 3000;

			// les infos
			info = "Stone column";
			this.listInfoParchoColonne.Add(info);

			info = "1200 hit point";
			this.listInfoParchoColonne.Add(info);

			info = "Price : 3000";
			this.listInfoParchoColonne.Add(info);

			// le prix
			this.PrixPotionSoinPetite = 100;

			// les infos
			info = "Small heal potion";
			this.listInfoPotionSoinPetite.Add(info);

			info = "Heal 300 p.v.";
			this.listInfoPotionSoinPetite.Add(info);

			info = "Price : 100";
			this.listInfoPotionSoinPetite.Add(info);

			// le prix
			this.PrixPotionSoin = 500;

			// les infos
			info = "Big heal potion";
			this.listInfoPotionSoin.Add(info);

			info = "Heal 600 p.v.";
			this.listInfoPotionSoin.Add(info);

			info = "Price : 500";
			this.listInfoPotionSoin.Add(info);

			// le prix
			this.PrixPotionStopCoolDown = 1000;

			// les infos
			info = "Potion reduce Cool Down";
			this.listInfoPotionStopCoolDown.Add(info);

			info = "Reduce all Cool Down";
			this.listInfoPotionStopCoolDown.Add(info);

			info = "by 10 sec.";
			this.listInfoPotionStopCoolDown.Add(info);

			info = "Price : 1000";
			this.listInfoPotionStopCoolDown.Add(info);

			// le prix
			this.PrixPotionResurec = 1000;

			// les infos
			info = "Resurrection";
			this.listInfoPotionResurec.Add(info);

			info = "Resurrect and life max";
			this.listInfoPotionResurec.Add(info);

			info = "Price : 1000";
			this.listInfoPotionResurec.Add(info);
		}
		
    }
}
