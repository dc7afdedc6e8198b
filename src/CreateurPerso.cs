/*
 * Sets up split-screen play after character selection. CreerPlayer first has CreerViewPort rebuild
 * Monde.listViewPort for the player count. It then walks slots one to four in order and builds a
 * Personnage and Player for each connected slot. Each new player gets the next free viewport, a
 * spawn point in the town and a camera fitted to the town map, and joins both the town's and the
 * world's player lists. The first connected slot becomes host, and the monster deployer takes its
 * difficulty and boss number from the last connected character.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class CreateurPerso
    {
        /// <summary>
        /// Holds the most recently built character; after CreerPlayer it refers to the last
        /// connected player's Personnage, which is why the deployer settings below come from that
        /// character.
        /// </summary>
        Personnage perso;
        /// <summary>
        /// Index of the next unused viewport, counted per connected player rather than by
        /// PlayerIndex: with only slots 2 and 4 connected, player 2 gets viewport 0 and player 4
        /// gets viewport 1.
        /// </summary>
        int intTest;

        /// <summary>
        /// True once a player has been made host, so only the first connected slot gets isHost.
        /// </summary>
        bool hostSelected = false;

        public void CreerPlayer(SelectionPersoScreen selectionPerso)
        {
            // Reset at the start so a reused instance does not skip choosing a host.
            hostSelected = false;

            Monde.NbPlayer = selectionPerso.nbPlayer;
            // Must run before any Player is built, because each constructor reads its viewport
            // from Monde.listViewPort, which this call clears and refills.
            CreerViewPort(selectionPerso);
            intTest = 0;
            if (selectionPerso.player1Conected)
            {
                perso = new Personnage(selectionPerso.persoP1);
                // Indexing listViewPort with intTest requires nbPlayer to be at least the number
                // of connected slots; otherwise the index runs past the list.
                Monde.player1 = new Player(perso, PlayerIndex.One, Monde.listViewPort[intTest], selectionPerso.persoP1);
                intTest++;
                // Each connected block overwrites these two deployer values, so the last connected
                // slot's character decides them.
                Monde.deployeurDeMonstre.FacteurDiff = perso.FacteurDiffCourrant;
                Monde.deployeurDeMonstre.numeroBossCourant = perso.numeroBossCourrant;
                // Slot one is checked first, so when it is connected it is host without testing
                // hostSelected.
                Monde.player1.isHost = true;
                hostSelected = true;
                Monde.player1.zoneCourante = NomZone.Ville;
                // Every player spawns at the town's first spawn point, so all of them start on the
                // same spot.
                Monde.player1.perso.position = Monde.Ville.listPointApparitionPerso[0];
                Monde.Ville.listJoueursPresents.Add(Monde.player1);
                // Fits the camera to the town map's pixel size, because every player starts in
                // NomZone.Ville.
                Monde.player1.gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);

                // The player is kept both in the town's own list and in the world-wide list.
                Monde.listJoueursPresents.Add(Monde.player1);
            }

            if (selectionPerso.player2Conected)
            {
                perso = new Personnage(selectionPerso.persoP2);
                Monde.player2 = new Player(perso, PlayerIndex.Two, Monde.listViewPort[intTest], selectionPerso.persoP2);
                intTest++;
                Monde.player2.zoneCourante = NomZone.Ville;
                Monde.player2.perso.position = Monde.Ville.listPointApparitionPerso[0];
                Monde.Ville.listJoueursPresents.Add(Monde.player2);
                Monde.player2.gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);

                Monde.listJoueursPresents.Add(Monde.player2);

                Monde.deployeurDeMonstre.FacteurDiff = perso.FacteurDiffCourrant;
                Monde.deployeurDeMonstre.numeroBossCourant = perso.numeroBossCourrant;
                // Host falls to this slot only when no earlier slot was connected.
                if (!hostSelected) {
                    Monde.player2.isHost = true;
                    hostSelected = true;
                }
            }

            if (selectionPerso.player3Conected)
            {
                perso = new Personnage(selectionPerso.persoP3);
                Monde.player3 = new Player(perso, PlayerIndex.Three, Monde.listViewPort[intTest], selectionPerso.persoP3);
                intTest++;
                Monde.player3.zoneCourante = NomZone.Ville;
                Monde.player3.perso.position = Monde.Ville.listPointApparitionPerso[0];
                Monde.Ville.listJoueursPresents.Add(Monde.player3);
                Monde.player3.gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);
                Monde.listJoueursPresents.Add(Monde.player3);
                Monde.deployeurDeMonstre.FacteurDiff = perso.FacteurDiffCourrant;
                Monde.deployeurDeMonstre.numeroBossCourant = perso.numeroBossCourrant;
                if (!hostSelected) {
                    Monde.player3.isHost = true;
                    hostSelected = true;
                }
            }

            if (selectionPerso.player4Conected)
            {
                perso = new Personnage(selectionPerso.persoP4);
                Monde.player4 = new Player(perso, PlayerIndex.Four, Monde.listViewPort[intTest], selectionPerso.persoP4);
                intTest++;

                Monde.player4.zoneCourante = NomZone.Ville;
                Monde.player4.perso.position = Monde.Ville.listPointApparitionPerso[0];
                Monde.Ville.listJoueursPresents.Add(Monde.player4);
                Monde.player4.gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);
                Monde.listJoueursPresents.Add(Monde.player4);
                Monde.deployeurDeMonstre.FacteurDiff = perso.FacteurDiffCourrant;
                Monde.deployeurDeMonstre.numeroBossCourant = perso.numeroBossCourrant;
                if (!hostSelected) {
                    Monde.player4.isHost = true;
                    hostSelected = true;
                }
            }
        }

        /// <summary>
        /// Splits the screen into one viewport per player. Each modificateurLargeurHauteur
        /// component is a quarter of the screen size, so X * 4 by Y * 4 is the full screen.
        /// </summary>
        void CreerViewPort(SelectionPersoScreen selectionPerso)
        {
            // vpDefault always covers the whole screen, whatever the player count.
            Monde.vpDefault.Width = selectionPerso.modificateurLargeurHauteur.X * 4;
            Monde.vpDefault.Height = selectionPerso.modificateurLargeurHauteur.Y * 4;
            Monde.vpDefault.X = 0;
            Monde.vpDefault.Y = 0;
            // Cleared first so repeated calls do not pile up viewports from an earlier session.
            Monde.listViewPort.Clear();
            switch (selectionPerso.nbPlayer)
            {
                case 1:
                    Viewport vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 4;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 4;
                    vp.X = 0;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);
                    break;
                // Two players get left and right halves at full height.
                case 2:
                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 4;
                    vp.X = 0;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);

                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 4;
                    // Halves are 2X - 1 wide and the right one starts at 2X + 1, leaving a
                    // two-pixel gap: with X = 320 the left viewport covers columns 0 to 638,
                    // columns 639 and 640 stay uncovered, and the right one starts at 641.
                    vp.X = selectionPerso.modificateurLargeurHauteur.X * 2 + 1;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);
                    break;
                // Three players get two top quarters plus a full-width bottom half for the third.
                case 3:
                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = 0;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);

                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = selectionPerso.modificateurLargeurHauteur.X * 2 + 1;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);

                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 4;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = 0;
                    // The bottom row starts at 2Y + 1, leaving the same two-pixel horizontal gap
                    // below the top row.
                    vp.Y = selectionPerso.modificateurLargeurHauteur.Y * 2 + 1;
                    Monde.listViewPort.Add(vp);
                    break;
                // Four players get quadrants in reading order: top-left, top-right, bottom-left,
                // bottom-right.
                case 4:
                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = 0;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);

                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = selectionPerso.modificateurLargeurHauteur.X * 2 + 1;
                    vp.Y = 0;
                    Monde.listViewPort.Add(vp);

                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = 0;
                    vp.Y = selectionPerso.modificateurLargeurHauteur.Y * 2 + 1;
                    Monde.listViewPort.Add(vp);

                    vp = new Viewport();
                    vp.Width = selectionPerso.modificateurLargeurHauteur.X * 2 - 1;
                    vp.Height = selectionPerso.modificateurLargeurHauteur.Y * 2 - 1;
                    vp.X = selectionPerso.modificateurLargeurHauteur.X * 2 + 1;
                    vp.Y = selectionPerso.modificateurLargeurHauteur.Y * 2 + 1;
                    Monde.listViewPort.Add(vp);
                    break;
                // Any other count leaves listViewPort empty, so CreerPlayer would find no viewport
                // to assign to a connected player.
                default:
                    break;
            }
        }
    }
}
