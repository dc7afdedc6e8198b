/*
 * Runs the town zone for the players in listJoueursPresents. Each Update sends players through
 * doors, sends them through the active portal to the current crystal zone, lets them pick up
 * ground items and talk to the magician, and then updates the magician. Input comes from the
 * shared IGamepadService. The loops share the intTest and playerTest fields as counters, so these
 * methods run one after another and never nest on the same counter.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    public class Ville
    {
        /// <summary>
        /// Spawn points. Index 0 is where a player who leaves the map bounds is put back, so the
        /// list must hold at least one point before Update runs.
        /// </summary>
        public List<Vector2> listPointApparitionPerso;

        public List<Player> listJoueursPresents;
        public Map map;
        public Portal portal;
        public ChangeurDeZone porteAuberge;
        public ChangeurDeZone porteForge;
        public ChangeurDeZone porteUpgradeHouse;
        public ChangeurDeZone porteSortie;
        public List<Item> listItemSolGeneral;

        public bool PortalActif;
        public Rectangle ZoneItemDrop;

        public Paysant Magicien;

        Item itemTest;

        int intTest2;
        Point p;

        public Ville()
        {
            listPointApparitionPerso = new List<Vector2>();
            listJoueursPresents = new List<Player>();
            map = new Map();

            listItemSolGeneral = new List<Item>();

            Magicien = new Paysant(NomPaysant.Magicien);
            
        }

        /// <summary>
        /// Returns true when the point lies outside the map's pixel size. The bounds are inclusive:
        /// with a width of 800, an X of 800 is inside and 801 is outside.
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
        
        int intTest;
        Player playerTest;
        /// <summary>
        /// Doors are checked first, so a player who walks into a door changes zone on this frame
        /// before the portal, item and magician checks run.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            UpdatePorte(gameTime);
            UpdatePortal();
            UpdateItemSolGeneral(gameTime);
            UpdateMagicien(gameTime);
            Magicien.Update(gameTime);
        }

        private void UpdateMagicien(GameTime gameTime)
        {
            for(intTest=0;intTest < listJoueursPresents.Count;intTest++)
            {
                playerTest = listJoueursPresents[intTest];
                // Talking needs overlap with the magician, a new A press, and neither the player
                // menu nor the text box open, so an open box does not trigger the talk again.
                if (playerTest.perso.rectangle.Intersects(Magicien.rectangle)
                    && ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A,playerTest.playerIndex)
                    && !playerTest.menuPlayer.visible
                    && !playerTest.textBox.visible)
                {
                    // Marks the A press as taken on the character and flags the player as talking
                    // to the magician. The text shown offers an Ok/Cancel choice.
                    playerTest.perso.ButtonIntercepted = true;
                    playerTest.ParleAuMagicien = true;
                    Magicien.Interagir();

                    if (Utils.isFrench)
                        playerTest.textBox.Show("Je peux transporter tous les objets qui sont au sol sur la zone blanche. Il vous en coutera 150 pieces d'or par niveau d'objet.", EtatTextBox.OkAnnuler);
                    else
                        playerTest.textBox.Show("I can carry all the objects that are on the ground on the white area. It will cost you 150 gold coins by object level.", EtatTextBox.OkAnnuler);
                }
            }
        }

        

        private void UpdateItemSolGeneral(GameTime gameTime)
        {
            // The outer loop uses intTest2 because the inner loop reuses the shared intTest field.
            for (intTest2 = 0; intTest2 < listJoueursPresents.Count; intTest2++)
            {
                playerTest = listJoueursPresents[intTest2];
                // A LeftShoulder press picks up every ground item that overlaps the character.
                // When several players press together, those earlier in the list get items first.
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.LeftShoulder, playerTest.playerIndex))
                {
                    for (intTest = 0; intTest < listItemSolGeneral.Count; intTest++)
                    {
                        itemTest = listItemSolGeneral[intTest];
                        if (itemTest.rectangle.Intersects(playerTest.perso.rectangle))
                        {
                            playerTest.perso.itemInventaire.Add(itemTest);
                            listItemSolGeneral.Remove(itemTest);
                            // After Remove, the next item shifts into this index, so the counter
                            // steps back to check it instead of skipping it.
                            intTest--;
                        }

                    }
                }
            }
        }

        private void UpdatePortal()
        {
            if (PortalActif)
            {
                for(intTest=0;intTest < listJoueursPresents.Count;intTest++)
                {
                    playerTest = listJoueursPresents[intTest];
                    if (playerTest.perso.rectangle.Intersects(portal.rectangle)
                     && ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A,playerTest.playerIndex))
                    {
                        // The destination is the crystal zone currently set on the monster
                        // deployer. Any other value leaves the player in town.
                        switch (Monde.deployeurDeMonstre.zoneCrystalCourrante)
                        {
                            case NomZone.CrystalZone1:
                                playerTest.ChangementZone(NomZone.CrystalZone1);
                                break;
                            case NomZone.CrystalZone2:
                                playerTest.ChangementZone(NomZone.CrystalZone2);
                                break;
                            case NomZone.CrystalZone3:
                                playerTest.ChangementZone(NomZone.CrystalZone3);
                                break;
                            case NomZone.CrystalZone4:
                                playerTest.ChangementZone(NomZone.CrystalZone4);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

       

        private void UpdatePorte(GameTime gameTime)
        {
            for (intTest = 0; intTest < listJoueursPresents.Count; intTest++)
            {
                playerTest = listJoueursPresents[intTest];
                // Tests the character's center point and, when it is outside the map, moves the
                // character back to spawn point 0.
                if (TesterHorsZone(playerTest.perso.pointCentrale))
                   playerTest.perso.position = listPointApparitionPerso[0];

                // Each door is tested separately against the collision rectangle. The exit door
                // leads to IntermedZone1.
                if(playerTest.perso.rectangleCollision.Intersects(porteAuberge.rectangle))
                {
                    playerTest.ChangementZone(NomZone.Auberge);
                }

                if (playerTest.perso.rectangleCollision.Intersects(porteForge.rectangle))
                {
                    playerTest.ChangementZone(NomZone.Forge);
                }

                if (playerTest.perso.rectangleCollision.Intersects(porteUpgradeHouse.rectangle))
                {
                    playerTest.ChangementZone(NomZone.UpgradeHouse);
                }

                if (playerTest.perso.rectangleCollision.Intersects(porteSortie.rectangle))
                {
                    playerTest.ChangementZone(NomZone.IntermedZone1);
                }
            }
        }
    }
}
