/*
 * Tracks a repeating arrow skill. Activer allows a shot at most once per intervalFleche and counts
 * it. Update starts a cooldown once the count reaches nbFoisAvantCoolDown and clears it when
 * tempCoolDown has passed. ChangerNiveau raises the level and rewrites the description; the skill
 * has no timings until it first runs and sets level 1. listInfo holds six lines in French or
 * English, and ChangerNiveau regenerates entries 3 and 5 from the current values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
	/// <summary>
	/// Cette classe creer un sort qui tir des fleches a tous les .2 sec 
	/// apres 10 fleches il ya un cooldown, chaque niveau le nombre de 
	/// fleches augmente de 2 et le cooldown ne jamais en bas de 30 sec.
	/// </summary>
	public class MultiFleche
	{
		public int niveau;
		public TimeSpan tempCoolDown;
		public TimeSpan debutTempCoolDown;
		public TimeSpan intervalFleche;
		public TimeSpan dernierAppel;

		public bool coolDown;
		public int nbFoisAvantCoolDown;

		public bool actif;

		public int nbFoisFait;

		public float multiplucateurDegat;

		public Personnage perso;

		public bool learned;

		public List<string> listInfo;
        public TimeSpan TempRestantCoolDown;

        public MultiFleche(Personnage _perso)
		{
			this.perso = _perso;
			this.actif = false;
			this.learned = false;

			if(Utils.isFrench)
				RemplirInfoFR();
			else
				RemplirInfoEn();
		}

		private void RemplirInfoEn()
		{
			this.listInfo = new List<string>(6);
			this.listInfo.Add("Rapid Fire");
			this.listInfo.Add("Shoot arrow each");
			this.listInfo.Add(".2 sec.");
			this.listInfo.Add("10 arrow for level 1.");
			this.listInfo.Add("+ 2 arrow by level.");
			this.listInfo.Add("Cool Down 30 sec.");
		}

		private void RemplirInfoFR()
		{
			this.listInfo = new List<string>(6);
			this.listInfo.Add("Tir rapide");
			this.listInfo.Add("Tir une fleche a toute");
			this.listInfo.Add("les .2 sec.");
			this.listInfo.Add("10 fleches pour niveau 1.");
			this.listInfo.Add("+ 2 fleches par niveau.");
			this.listInfo.Add("Temps Cool Down 30 sec.");
		}

		/// <summary>
		/// Level 1 sets 10 shots, a 0.2 s spacing and a 30 s base. Every level, the first included,
		/// then adds one second using the Seconds component: level 1 ends at 31 s, and level 2
		/// gives 12 shots and 32 s.
		/// </summary>
		public void ChangerNiveau()
		{
			this.niveau++;

			if(this.niveau == 1)
			{
				this.learned = true;
                this.tempCoolDown = TimeSpan.FromSeconds(30);
				this.intervalFleche = TimeSpan.FromSeconds(0.2);
				this.dernierAppel = TimeSpan.Zero;

				this.nbFoisAvantCoolDown = 10;
				this.nbFoisFait = 0;
				this.coolDown = false;
			}
			else
			{
				this.nbFoisAvantCoolDown += 2;
			}

			// A running cooldown is ended, so the new level starts ready to fire.
			if(this.coolDown)
				this.StopCoolDown();
			this.tempCoolDown = TimeSpan.FromSeconds(this.tempCoolDown.Seconds + 1);

			this.RemplirInfo();
		}

		/// <summary>
		/// Writes by index, so listInfo must already hold the six lines from RemplirInfoFR or
		/// RemplirInfoEn.
		/// </summary>
		private void RemplirInfo()
		{
			if(Utils.isFrench)
			{
				// 3 - 10 fleches
				// 5 - Temps Cool Down 30 sec.
				this.listInfo[3] = Utils.GetStringChiffre(this.nbFoisAvantCoolDown) + " fleches.";
                this.listInfo[5] = "Temps Cool Down " + Utils.GetStringChiffre(this.tempCoolDown.Seconds) + " sec.";
			}
			else
			{
				// 3 - 10 fleches
				// 5 - Temps Cool Down 30 sec.
				this.listInfo[3] = Utils.GetStringChiffre(this.nbFoisAvantCoolDown) + " arrow.";
				this.listInfo[5] = "Cool Down " + Utils.GetStringChiffre(this.tempCoolDown.Seconds) + " sec.";
			}
		}

		public bool Activer(GameTime gameTime)
		{
			// A zero last-call time means no shot has been fired yet, so the first call succeeds
			// regardless of the interval.
			if(this.dernierAppel == TimeSpan.Zero)
			{
				this.dernierAppel = gameTime.TotalGameTime;
				this.nbFoisFait++;
				return true;
			}
			else if(this.dernierAppel + this.intervalFleche <= gameTime.TotalGameTime)
			{
				this.dernierAppel = gameTime.TotalGameTime;
				this.nbFoisFait++;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// il stop completement le cooldown
		/// </summary>
		public void StopCoolDown()
		{
			this.coolDown = false;
			this.debutTempCoolDown = TimeSpan.Zero;
            this.TempRestantCoolDown = TimeSpan.Zero;
		}

		public void Update(GameTime gameTime)
		{
			// fleches
			if(this.nbFoisFait >= this.nbFoisAvantCoolDown)
			{
				this.coolDown = true;
				this.debutTempCoolDown = gameTime.TotalGameTime;
				this.nbFoisFait = 0;
			}

			// cooldown
			if(this.coolDown == true)
			{
				if(gameTime.TotalGameTime >= this.debutTempCoolDown + this.tempCoolDown)
				{
					this.coolDown = false;
					this.debutTempCoolDown = TimeSpan.Zero;
                    this.TempRestantCoolDown = TimeSpan.Zero;
				}
                else
                { 
                    // Example: a 31 s cooldown that started 12 s ago leaves 19 s.
                    this.TempRestantCoolDown = this.tempCoolDown - (gameTime.TotalGameTime - this.debutTempCoolDown);
                }
			}
        }
	}
}
