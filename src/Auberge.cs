/*
 * Runs the inn zone: it holds the players present, the exit door, the spawn points, the map, the
 * waitress, the shop and a save area. Update handles the door first, then the waitress, then the
 * save area, and then updates the waitress. A player whose teleport flag is set is skipped for the
 * door and the waitress but can still use the save area. porteSortie is not assigned in the
 * constructor, and listPointApparitionPerso needs at least one entry, so both must be filled
 * before Update runs.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    public class Auberge
    {
        public List<Player> listJoueursPresents;

        public ChangeurDeZone porteSortie;

        public List<Vector2> listPointApparitionPerso;

        public Map map;

        public Paysant serveuse;

        public Magasin magasin;

        Rectangle rectangleSauvegarde;

        public Auberge()
        {
            map = new Map();
            listJoueursPresents = new List<Player>();
            listPointApparitionPerso = new List<Vector2>();

            serveuse = new Paysant(NomPaysant.Serveuse);

            magasin = new Magasin();

            // The save area is compared with each player's rectangle: it starts at (60, 396) and
            // is 145 by 75 pixels.
            rectangleSauvegarde = new Rectangle(60, 396, 145, 75);
        }

        /// <summary>
        /// A point counts as outside when it is below zero or beyond the map's pixel width or
        /// height. Points exactly on the edge count as inside, so X equal to the width is still in
        /// the zone.
        /// </summary>
        private bool TesterHorsZone(Point _position)
        {
            if (_position.X < 0 || _position.X > map.largeurHauteurPixel.X)
                return true;
            else if (_position.Y < 0 || _position.Y > map.largeurHauteurPixel.Y)
                return true;
            else
                return false;
        }

        public void Update(GameTime gameTime)
        {
            UpdatePorte();
            UpdateServeuse();
            UpdateRectangleSauvegarde();
            serveuse.Update(gameTime);
        }

        /// <summary>
        /// Only the first player in the list who stands in the save area and presses A is handled,
        /// because the method returns at once. In trial mode the button is marked as intercepted
        /// and the buy screen is shown. Otherwise the global save flag is set for Monde to act on.
        /// </summary>
        private void UpdateRectangleSauvegarde()
        {
            for (int intTest = 0; intTest < listJoueursPresents.Count; intTest++)
            {
                Player playerTest = listJoueursPresents[intTest];

                if(playerTest.perso.rectangle.Intersects(rectangleSauvegarde))
                   if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerTest.playerIndex))
                   {
                       if (Guide.IsTrialMode)
                       {
                           playerTest.perso.ButtonIntercepted = true;
                           BuyScreen.visible = true;
                       }
                       else
                       {
                           Monde.haveToSave = true;
                                                             
                       }

                       return;
                   }
            }
        }

        /// <summary>
        /// Unlike the save area, the loop does not stop at the first match, so several players can
        /// open their own menus on the same frame. The check on menuPlayer.visible stops a menu
        /// that is already open from being opened again.
        /// </summary>
        private void UpdateServeuse()
        {
            for (int intTest = 0; intTest < listJoueursPresents.Count; intTest++)
            {
                Player playerTest = listJoueursPresents[intTest];
                if (playerTest.teleport)
                {
                    //certains joueurs sont déjà téléporté d'autre non   
                }
                else
                    if (playerTest.perso.rectangle.Intersects(serveuse.rectangle) && ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerTest.playerIndex) && !playerTest.menuPlayer.visible)
                    {
                        playerTest.perso.ButtonIntercepted = true;
                        playerTest.menuPlayer.Show(EtatMenuPlayer.BuyPotionParcho);
                        serveuse.Interagir();
                        // The d-pad is turned off while the potion and scroll purchase menu is
                        // open.
                        playerTest.perso.dPadDisponible = false;
                    }

            }
        }

        private void UpdatePorte()
        {
            for (int intTest = 0; intTest < listJoueursPresents.Count; intTest ++ )
            {
                Player playerTest = listJoueursPresents[intTest];
                // A player whose centre point has left the map is put back on the first spawn
                // point before the door is checked.
                if (TesterHorsZone(playerTest.perso.pointCentrale))
                    playerTest.perso.position = listPointApparitionPerso[0];

                if (playerTest.teleport)
                {
                    //certains joueurs sont déjà téléporté d'autre non   
                }
                else
                    if (playerTest.perso.rectangleCollision.Intersects(porteSortie.rectangle))
                    {
                        playerTest.ChangementZone(NomZone.Ville);
                    }
                    
            }
        }
    }

}
