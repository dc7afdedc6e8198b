/*
 * An interior zone that runs one step per Update. Players present can press A on the enchanter to
 * open the upgrade screen, walk into the exit door to move to the town, or press A at a fixed
 * bookshelf rectangle to request a save, or to show the buy screen in trial mode. Anyone whose
 * centre point leaves the map bounds is moved to the first spawn point. listJoueursPresents,
 * listPointApparitionPerso and porteSortie are public and filled by other code; porteSortie is not
 * created by the constructor. The three update helpers share the intTest and playerTest fields as
 * loop variables, so none of them may call another from inside its loop.
 */
#region using
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Xbox360Deffender
{
    public class UpgradeHouse
    {
        #region Variables membres
        public List<Player> listJoueursPresents;
        public List<Vector2> listPointApparitionPerso;
        /// <summary>
        /// carte de la zone
        /// </summary>
        public Map map;
        /// <summary>
        /// enchanteur de la house
        /// </summary>
        public Paysant enchanteur;
        /// <summary>
        /// porte de sortie de la house
        /// </summary>
        public ChangeurDeZone porteSortie;
        /// <summary>
        /// rectangle de la bibliothèque pour save
        /// </summary>
        Rectangle rectangleSauvegarde;
        /// <summary>
        /// variable temporaire int
        /// </summary>
        int intTest;
        /// <summary>
        /// variable temporaire player
        /// </summary>
        Player playerTest;
        #endregion

        #region Declarations
        /// <summary>
        /// constructeur de la house
        /// </summary>
        public UpgradeHouse()
        {
            map = new Map();
            listJoueursPresents = new List<Player>();
            listPointApparitionPerso = new List<Vector2>();
            enchanteur = new Paysant(NomPaysant.Enchanteur);
            // Map pixel coordinates of the save area: 41x80 px starting at (556,425).
            rectangleSauvegarde = new Rectangle(556, 425, 41, 80);
        }

        /// <summary>
        /// Returns true when the point lies outside 0..width or 0..height of the map. Points
        /// exactly on an edge count as inside.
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
        #endregion

        #region Methodes
        public void Update(GameTime gameTime)
        {
            // The enchanter's own Update runs after the interaction checks, so an Interagir call
            // made this frame is seen on the same frame.
            UpdateEnchanteur();
            UpdatePorte();
            UpdateRectangleSauvegarde();
            enchanteur.Update(gameTime);
        }

        private void UpdateRectangleSauvegarde()
        {
            for (intTest = 0; intTest < listJoueursPresents.Count; intTest++)
            {
                playerTest = listJoueursPresents[intTest];
                // Only the first player who overlaps the area and presses A is handled; the return
                // then skips the remaining players for this frame.
                if (playerTest.perso.rectangle.Intersects(rectangleSauvegarde))
                {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerTest.playerIndex))
                        {
                            // In trial mode no save is requested; the press is marked as
                            // intercepted and the buy screen is shown instead.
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
        }

        /// <summary>
        /// permet de mettre a jour l'enchanteur
        /// </summary>
        private void UpdateEnchanteur()
        {
            for (intTest = 0; intTest < listJoueursPresents.Count; intTest++)
            {
                playerTest = listJoueursPresents[intTest];
                // Players in the middle of a teleport are skipped for the enchanter and the door,
                // but not for the bounds reset.
                if (!playerTest.teleport)
                {
                    // The && operators short-circuit, so the button state is queried only for
                    // players touching the enchanter, and the menu opens only when it is not
                    // already visible.
                    if (playerTest.perso.rectangle.Intersects(enchanteur.rectangle) &&
                        ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerTest.playerIndex) &&
                        playerTest.menuPlayer.visible == false)
                    {
                        playerTest.perso.ButtonIntercepted = true;
                        playerTest.menuPlayer.Show(EtatMenuPlayer.UpgradeScreen);
                        enchanteur.Interagir();
                    }
                }
            }
        }

        /// <summary>
        /// permet de mettre a jour la porte de sortie 
        /// </summary>
        private void UpdatePorte()
        {
            for (intTest = 0; intTest < listJoueursPresents.Count; intTest++)
            {
                playerTest = listJoueursPresents[intTest];
                // Requires listPointApparitionPerso to hold at least one point whenever a player
                // can be outside the bounds.
                if (TesterHorsZone(playerTest.perso.pointCentrale))
                    playerTest.perso.position = listPointApparitionPerso[0];
                if (!playerTest.teleport)
                {
                    // Uses the character's collision rectangle, not its draw rectangle, and
                    // ignores players whose menu is open.
                    if (playerTest.perso.rectangleCollision.Intersects(porteSortie.rectangle) && playerTest.menuPlayer.visible == false)
                    {
                        playerTest.ChangementZone(NomZone.Ville);
                    }
                }
            }
        }
        #endregion
    }
}
