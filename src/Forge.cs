/*
 * Runs the per-frame interactions of one area that holds a smith character, an exit door and a
 * save spot. Update takes the present players through the smith check, then the door and
 * out-of-bounds check, then the save spot, and finally updates the smith. All three loops share
 * the intTest and playerTest fields as scratch. porteSortie is not set in the constructor and must
 * be assigned before Update runs.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    /// <summary>
    /// Une carte avec les objets a l'interieur
    /// </summary>
    public class Forge
    {
		public List<Player> listJoueursPresents;
		/// <summary>
		/// UpdatePorte uses entry 0 to return a player who leaves the map, so this list must not be
		/// empty once players are present.
		/// </summary>
		public List<Vector2> listPointApparitionPerso;
		public Map map;
		public Paysant forgeron;

		public ChangeurDeZone porteSortie;
		Rectangle rectangleSauvegarde;

        public Forge()
        {
            this.map = new Map();
            this.listJoueursPresents = new List<Player>();
            this.listPointApparitionPerso = new List<Vector2>();
            this.forgeron = new Paysant(NomPaysant.Forgeron);

            // Fixed area a player must overlap to trigger a save with A.
            this.rectangleSauvegarde = new Rectangle(79, 453, 44, 79);
        }

		/// <summary>
		/// Tester si un point se trouve hors de la carte
		/// </summary>
		/// <param name="_position">la position</param>
		/// <returns>true s'il est dehors</returns>
		private bool TesterHorsZone(Point _position)
		{
			// Bounds are inclusive: a point exactly on the width or height still counts as inside.
			if(_position.X < 0 || _position.X > this.map.largeurHauteurPixel.X)
				return true;
			else if(_position.Y < 0 || _position.Y > this.map.largeurHauteurPixel.Y)
				return true;
			else
				return false;
		}

        public void Update(GameTime gameTime)
        {
			this.UpdateForgeron();
			this.UpdatePorte();
            this.UpdateRectangleSauvegarde();
            this.forgeron.Update(gameTime);
        }

        int intTest;
        Player playerTest;
        private void UpdateRectangleSauvegarde()
        {
            for (intTest = 0; intTest < this.listJoueursPresents.Count; intTest++)
            {
                playerTest = this.listJoueursPresents[intTest];
                if (playerTest.perso.rectangle.Intersects(this.rectangleSauvegarde))
                {
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerTest.playerIndex))
                    {
                        // In trial mode the press opens the buy screen instead of saving;
                        // otherwise a save is only flagged on Monde.
                        if (Guide.IsTrialMode)
                        {
							playerTest.perso.ButtonIntercepted = true;
                            BuyScreen.visible = true;
                        }
                        else
                        {
                            Monde.haveToSave = true;
                        }
                        // Only the first player found pressing A is handled; the return skips the
                        // remaining players for this frame.
                        return;
                    }
                }
            }
        }

		private void UpdateForgeron()
		{
			for(intTest = 0; intTest < this.listJoueursPresents.Count; intTest++)
			{
				playerTest = this.listJoueursPresents[intTest];
				// Players who are teleporting are skipped here and at the door, and an already
				// visible player menu blocks opening the shop.
				if(!playerTest.teleport)
				{
					if(playerTest.perso.rectangle.Intersects(this.forgeron.rectangle))
					{
						if(ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerTest.playerIndex))
						{
							if(!playerTest.menuPlayer.visible)
							{
								playerTest.perso.ButtonIntercepted = true;
								playerTest.menuPlayer.Show(EtatMenuPlayer.SellItem);
								this.forgeron.Interagir();
							}
						}
					}
				}
			}
		}

		private void UpdatePorte()
		{
			for(intTest = 0; intTest < this.listJoueursPresents.Count; intTest++)
			{
				playerTest = this.listJoueursPresents[intTest];
				// Checked every frame before the door test, even while the player is teleporting.
				if(TesterHorsZone(playerTest.perso.pointCentrale))
					playerTest.perso.position = this.listPointApparitionPerso[0];

				if(!playerTest.teleport)
				{
					if(playerTest.perso.rectangleCollision.Intersects(this.porteSortie.rectangle))
					{
						playerTest.ChangementZone(NomZone.Ville);
					}
				}
			}
		}
    }
}
