/*
 * Renders one player's view of the game world each frame. Update moves the camera onto the
 * player's character. Draw opens a single SpriteBatch and draws the reticle, text box, player
 * interface, other players, death countdown, menu and ground pickups. It then picks the map tiles,
 * actors, projectiles and doors of the player's current zone, and draws the player's own character
 * last before ending the batch. Every world object passes an IsInScreen cull, which reads a padded
 * camera rectangle that Draw computes into shared fields. The helpers reuse one shared loop
 * counter and shared scratch fields, so they run one after another and never inside each other's
 * loops.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    /// <summary>
    /// Reads zones and their lists from the static Monde and from the player's own lists. While
    /// drawing it also writes back a few values: item states, book selection flags and the
    /// countdown rectangles.
    /// </summary>
    public class GestionnaireAffichage
    {
        /// <summary>
        /// View camera whose zonePosition is the top-left of the visible area in scaled pixels.
        /// Positions are multiplied by Scale and then have zonePosition subtracted, and the same
        /// zonePosition anchors the cull rectangle built in Draw.
        /// </summary>
        public Camera camera;
        /// <summary>
        /// The local player this view belongs to. Its zoneCourante chooses what the zone switch
        /// draws, its character is drawn last, and it is skipped by reference when other players
        /// are drawn.
        /// </summary>
        public Player player;

        /// <summary>
        /// Resolution factor applied to every world coordinate, rounded to two decimals. For a
        /// 1280-wide default viewport, 1280 / 1920 = 0.6667, rounded to 0.67; a 1920-wide viewport
        /// gives exactly 1.0.
        /// </summary>
        public float Scale;
        /// <summary>
        /// Loop counter shared by most helpers instead of a local. A helper that called another
        /// helper from inside its loop would have its counter overwritten and skip or repeat
        /// elements.
        /// </summary>
        int intTest;
        /// <summary>
        /// This field and the similar ones below hold the element a helper is examining at the
        /// moment. They are overwritten on each iteration and carry no meaning between calls.
        /// </summary>
        Tile tileTest;
        /// <summary>
        /// Part of the countdown sheet shown for the current second. Its X is chosen in DrawCptMort
        /// and kept between frames, while width and height stay 200 by 100.
        /// </summary>
        Rectangle sourceRectangleCptMort;
        /// <summary>
        /// Screen rectangle where the countdown frame is drawn. Its size is fixed at 200 by 100,
        /// and DrawCptMort re-centres its position every frame.
        /// </summary>
        Rectangle rectangleAffichageCptMort;
        Explosion explosionTest;
        Baril barilTest;
        UpgradeStone upgradeStoneTest;
        /// <summary>
        /// Screen position reused for the floating gold and headshot texts, filled just before each
        /// DrawString.
        /// </summary>
        Vector2 p;
        AfficheurOr afficheurOrTest;
        AfficheurDegats afficheurDegatTest;
        Lave laveTest;
        RocheFeux rocheTest;
        BouleEnergie bouleEnergieTest;
        BouleMagie bouleMagieTest;
        Livre livreTest;
        PoisonBlop poisonBlopTest;
        Player playerTest;
        Parcho parchoTemp;
        Or orTest;
        Item itemTest;
        Monstre monstreTest;
        Fleche flecheTest;

        /// <summary>
        /// These four bounds form the cull rectangle in scaled screen pixels and are recomputed at
        /// the start of every Draw. IsInScreen only reads them, so a call made before Draw has set
        /// them for the frame tests against the previous frame's camera, or against zero the first
        /// time.
        /// </summary>
        private int minX;
        private int maxX;
        private int minY;
        private int maxY;

        /// <summary>
        /// Stores the camera and player and prepares the countdown rectangles. It derives Scale
        /// from the static default viewport, so Monde.vpDefault must already be set when an
        /// instance is built.
        /// </summary>
        public GestionnaireAffichage(Camera _camera, Player _joueur)
        {
            camera = _camera;
            player = _joueur;
            // Only the size matters here: 200 by 100 matches one countdown frame, and the position
            // is overwritten in DrawCptMort.
            rectangleAffichageCptMort = new Rectangle(0, 0, 200, 100);
            // Source frames are also 200 by 100, so drawing is one to one with no stretching of
            // the countdown image.
            sourceRectangleCptMort = new Rectangle(0, 0, 200, 100);
            // Dividing by 1920f forces float division; an int width divided by int 1920 would
            // truncate to 0 below full HD. Math.Round returns a double, hence the cast back to
            // float.
            Scale = (float)Math.Round(Monde.vpDefault.Width / 1920f,2);
            // The camera receives the same factor, so its view and the positions scaled here by
            // Scale stay in the same units.
            camera.scale = Scale;
        }

        /// <summary>
        /// Call this once per frame before Draw. Draw reads camera.zonePosition for both culling
        /// and offsets, so a stale camera would cull and place everything one frame behind the
        /// character.
        /// </summary>
        public void Update(GameTime gameTime)
        {   
            // The camera is given the character's central point rather than its top-left, so the
            // view follows the middle of the sprite.
            camera.Update(gameTime,player.perso.pointCentrale);
        }

        /// <summary>
        /// Draws the respawn countdown centred on the view. It is called from Draw only while the
        /// character's state is Mort.
        /// </summary>
        private void DrawCptMort(SpriteBatch spriteBatch)
        {
            // Centres the 200-wide frame horizontally using the camera reached through the
            // player's display manager. For a view 1280 wide, 1280 / 2 - 100 = 540.
            rectangleAffichageCptMort.X = player.gestionaireAffichage.camera.largeur / 2 - 100;
            // Centres the 100-high frame vertically. For a view 720 high, 720 / 2 - 50 = 310.
            rectangleAffichageCptMort.Y = player.gestionaireAffichage.camera.hauteur / 2 - 50;
            // The sheet holds eleven 200-wide frames ordered from 10 down to 0, so the source X is
            // (10 - seconds) * 200; 7 seconds gives 600. A value outside 0 to 10 matches no case
            // and leaves the previously chosen frame in place.
            switch (player.perso.tempRestantMort.Seconds)
            {
                case 10:
                    sourceRectangleCptMort.X = 0;
                    break;
                case 9:
                    sourceRectangleCptMort.X = 200;
                    break;
                case 8:
                    sourceRectangleCptMort.X = 400;
                    break;
                case 7:
                    sourceRectangleCptMort.X = 600;
                    break;
                case 6:
                    sourceRectangleCptMort.X = 800;
                    break;
                case 5:
                    sourceRectangleCptMort.X = 1000;
                    break;
                case 4:
                    sourceRectangleCptMort.X = 1200;
                    break;
                case 3:
                    sourceRectangleCptMort.X = 1400;
                    break;
                case 2:
                    sourceRectangleCptMort.X = 1600;
                    break;
                case 1:
                    sourceRectangleCptMort.X = 1800;
                    break;
                case 0:
                    sourceRectangleCptMort.X = 2000;
                    break;
            }
            // This Draw overload takes no layer depth and so uses 0, which BackToFront sorting
            // treats as frontmost, keeping the countdown above the world.
            spriteBatch.Draw(GestionnaireTexture.SheetDecompteMort, rectangleAffichageCptMort, sourceRectangleCptMort, Color.White);
        }

        /// <summary>
        /// Draws the whole frame inside one Begin/End pair. It first sets the cull bounds that
        /// every Afficher helper depends on, then draws interface and shared elements, then the
        /// zone-specific content, and finally the player's character.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // The cull rectangle is the camera view grown by 450 pixels on every side. Objects
            // whose reference point lies up to 450 pixels off-screen still get drawn, so large
            // sprites anchored outside the view can reach into it. For zonePosition.X = 1000 and
            // largeur = 1280, minX = 550 and maxX = 2730.
            minX = camera.zonePosition.X - 450;
            maxX = camera.zonePosition.X + camera.largeur + 450;
            minY = camera.zonePosition.Y - 450;
            maxY = camera.zonePosition.Y + camera.hauteur + 450;

            // BackToFront sorts every sprite in the batch by the layer depth each draw passes, so
            // the call order below does not by itself decide what ends up on top. AlphaBlend
            // handles transparency. PointClamp samples the nearest texel, so scaled pixel art is
            // not blurred, and it clamps at texture edges. The two nulls keep the default
            // depth-stencil and rasterizer states.
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                            BlendState.AlphaBlend,
                            SamplerState.PointClamp,
                            null,
                            null);
            // The reticle is drawn only while it is active. It receives the camera offset and
            // Scale like world objects but is not culled.
            if (player.perso.viseur.actif) player.perso.viseur.Draw(spriteBatch,camera.zonePosition,Scale);
            // The text box draws in screen space with no camera offset or Scale.
            if (player.textBox.visible)
            {
                player.textBox.Draw(spriteBatch);
            }
            // The player interface gets Scale so it resizes with the resolution, but gets no
            // camera offset.
            player.interfaceJoueur.Draw(spriteBatch, Scale);
            // Other players in the same zone are drawn for every zone here, before the zone
            // switch.
            AfficherAutrePersonage(spriteBatch);
            // The countdown appears only in the Mort state. The remaining time itself is read
            // inside DrawCptMort.
            if (player.perso.etat == EtatPersonnage.Mort)
            {
                DrawCptMort(spriteBatch);
            }
            // The per-player menu is suppressed whenever Monde.menuPlayerUnique is set, even if
            // this player's menu is marked visible.
            if (player.menuPlayer.visible && !Monde.menuPlayerUnique) player.menuPlayer.Draw(spriteBatch);
            // The ground books, gold, items and floating texts below come from the player's own
            // lists. Each helper filters by the zone stored on the element, so these calls sit
            // outside the zone switch.
            AfficherLivreSol(spriteBatch);
            AfficherOrHeadShot(spriteBatch);
            
            AfficherItemSol(spriteBatch);
            AfficherOrSol(spriteBatch);

            #region switch zone
            // Each case draws its zone's map, then its actors, effects and exits. A zone value
            // with no case, such as DebutGame, adds nothing here and leaves only the shared
            // elements above and the player's character.
            switch (player.zoneCourante)
            {
                // The town draws its own item list, its portal, four exits and the wizard. The
                // wizard is culled but the town's other characters are not drawn here.
                case NomZone.Ville :
                    AfficherMap(spriteBatch,Monde.Ville.map);
                    // The town's ground items come from Monde.Ville rather than the player, so
                    // they are drawn only in this case.
                    AfficherItemSolVille(spriteBatch);
                    AfficherPortal(spriteBatch);
                    AfficherChangeurZone(spriteBatch, Monde.Ville.porteAuberge);
                    AfficherChangeurZone(spriteBatch, Monde.Ville.porteForge);
                    AfficherChangeurZone(spriteBatch, Monde.Ville.porteUpgradeHouse);
                    AfficherChangeurZone(spriteBatch, Monde.Ville.porteSortie);
                    AfficherMagicien(spriteBatch);
                    break;
                // The inn and forge each draw a single resident character without any cull, plus
                // their one exit.
                case NomZone.Auberge:
                    AfficherMap(spriteBatch, Monde.Auberge.map);
                    AfficherServeuse(spriteBatch);
                    AfficherChangeurZone(spriteBatch, Monde.Auberge.porteSortie);
                    break;
                case NomZone.Forge:
                    AfficherMap(spriteBatch, Monde.Forge.map);
                    AfficherForgeron(spriteBatch);
                    AfficherChangeurZone(spriteBatch, Monde.Forge.porteSortie);
                    break;
                // The four crystal zones draw the same set of content against their own lists.
                // Monsters are hidden entirely while the monster activator is waiting, while every
                // other list is always drawn.
                case NomZone.CrystalZone1:
                    AfficherMap(spriteBatch, Monde.CrystalZone1.map);
                    if (!Monde.activateurDeMonstre.wait)
                    {
                        AfficherMonstre(spriteBatch, Monde.CrystalZone1.listMonstreVivant);
                    }
                    AfficherExplosion(spriteBatch, Monde.CrystalZone1.listExplosion);
                    AfficherUpgradeStone(spriteBatch);
                    AfficherRocheMonstre(spriteBatch, Monde.CrystalZone1.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.CrystalZone1.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone1.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone1.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.CrystalZone1.listPoisonBlopActif);

                    // The third argument tells the crystal whether it is the crystal currently
                    // targeted by the monster deployer. Only the crystal of the zone matching
                    // zoneCrystalCourrante receives true.
                    AfficherCrystal(spriteBatch, Monde.CrystalZone1.crystal, Monde.deployeurDeMonstre.zoneCrystalCourrante == NomZone.CrystalZone1);
                    
                    // Scrolls are drawn here, and so is the scroll being placed by the player,
                    // which is why AfficheParcho also checks the character's state.
                    AfficheParcho(spriteBatch, Monde.CrystalZone1.listParchoActif);
                    AfficherBouleEnergie(spriteBatch, Monde.CrystalZone1.listBouleEnergieJoueur);
                    AfficherLave(spriteBatch, Monde.CrystalZone1.listLaveMonstre);
                    AfficherChangeurZone(spriteBatch, Monde.CrystalZone1.porteSortie);
                    break;
                // Same content as CrystalZone1, read from CrystalZone2's lists and crystal.
                case NomZone.CrystalZone2:
                    AfficherMap(spriteBatch, Monde.CrystalZone2.map);
                    if (!Monde.activateurDeMonstre.wait)
                    {
                        AfficherMonstre(spriteBatch, Monde.CrystalZone2.listMonstreVivant);
                    }
                    AfficherUpgradeStone(spriteBatch);
                    AfficherExplosion(spriteBatch, Monde.CrystalZone2.listExplosion);
                    AfficherRocheMonstre(spriteBatch, Monde.CrystalZone2.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.CrystalZone2.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone2.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone2.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.CrystalZone2.listPoisonBlopActif);
                    AfficherCrystal(spriteBatch, Monde.CrystalZone2.crystal, Monde.deployeurDeMonstre.zoneCrystalCourrante == NomZone.CrystalZone2);
                    AfficheParcho(spriteBatch, Monde.CrystalZone2.listParchoActif);
                    AfficherBouleEnergie(spriteBatch, Monde.CrystalZone2.listBouleEnergieJoueur);
                    AfficherLave(spriteBatch, Monde.CrystalZone2.listLaveMonstre);
                    AfficherChangeurZone(spriteBatch, Monde.CrystalZone2.porteSortie);

                    break;
                // Same content as CrystalZone1, read from CrystalZone3's lists and crystal.
                case NomZone.CrystalZone3:
                    AfficherMap(spriteBatch, Monde.CrystalZone3.map);
                    if (!Monde.activateurDeMonstre.wait)
                    {
                        AfficherMonstre(spriteBatch, Monde.CrystalZone3.listMonstreVivant);
                    }
                    AfficherUpgradeStone(spriteBatch);
                    AfficherExplosion(spriteBatch, Monde.CrystalZone3.listExplosion);
                    AfficherRocheMonstre(spriteBatch, Monde.CrystalZone3.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.CrystalZone3.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone3.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone3.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.CrystalZone3.listPoisonBlopActif);
                    AfficherCrystal(spriteBatch, Monde.CrystalZone3.crystal, Monde.deployeurDeMonstre.zoneCrystalCourrante == NomZone.CrystalZone3);
                    AfficheParcho(spriteBatch, Monde.CrystalZone3.listParchoActif);
                    AfficherBouleEnergie(spriteBatch, Monde.CrystalZone3.listBouleEnergieJoueur);
                    AfficherLave(spriteBatch, Monde.CrystalZone3.listLaveMonstre);
                    AfficherChangeurZone(spriteBatch, Monde.CrystalZone3.porteSortie); 
                    break;
                // Same content as CrystalZone1, read from CrystalZone4's lists and crystal.
                case NomZone.CrystalZone4:
                    AfficherMap(spriteBatch, Monde.CrystalZone4.map);
                    if (!Monde.activateurDeMonstre.wait)
                    {
                        AfficherMonstre(spriteBatch, Monde.CrystalZone4.listMonstreVivant);
                    }
                    AfficherUpgradeStone(spriteBatch);
                    AfficherExplosion(spriteBatch, Monde.CrystalZone4.listExplosion);
                    AfficherRocheMonstre(spriteBatch, Monde.CrystalZone4.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.CrystalZone4.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone4.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.CrystalZone4.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.CrystalZone4.listPoisonBlopActif);
                    AfficherCrystal(spriteBatch, Monde.CrystalZone4.crystal, Monde.deployeurDeMonstre.zoneCrystalCourrante == NomZone.CrystalZone4);
                    AfficheParcho(spriteBatch, Monde.CrystalZone4.listParchoActif);
                    AfficherBouleEnergie(spriteBatch, Monde.CrystalZone4.listBouleEnergieJoueur);
                    AfficherLave(spriteBatch, Monde.CrystalZone4.listLaveMonstre);
                    AfficherChangeurZone(spriteBatch, Monde.CrystalZone4.porteSortie);
                    break;
                // The upgrade house draws the enchanter without culling and calls
                // AfficherAutrePersonage a second time after the one made before the switch.
                case NomZone.UpgradeHouse:
                    AfficherMap(spriteBatch, Monde.UpgradeHouse.map);
                    AfficherEnchanteur(spriteBatch);
                    AfficherChangeurZone(spriteBatch, Monde.UpgradeHouse.porteSortie);
                    AfficherAutrePersonage(spriteBatch);
                    break;
                
                // The intermediate zones draw monsters regardless of the activator, have no
                // crystal, lava or scrolls, and add barrels and a chest. The only difference
                // between them is which exit doors each one has.
                case NomZone.IntermedZone1:
                    AfficherMap(spriteBatch, Monde.IntermedZone1.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone1.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone1.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone1.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone1.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone1.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone1.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone1.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone1.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone1.porteNord);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone1.porteSud);
                    AfficherBaril(spriteBatch, Monde.IntermedZone1.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone1.coffre);
                    break;
                case NomZone.IntermedZone2:
                    AfficherMap(spriteBatch, Monde.IntermedZone2.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone2.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone2.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone2.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone2.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone2.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone2.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone2.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone2.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone2.porteNord);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone2.porteSud);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone2.porteEst);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone2.porteOuest);
                    AfficherBaril(spriteBatch, Monde.IntermedZone2.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone2.coffre);
                    break;
                case NomZone.IntermedZone3:
                    AfficherMap(spriteBatch, Monde.IntermedZone3.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone3.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone3.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone3.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone3.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone3.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone3.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone3.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone3.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone3.porteEst);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone3.porteSud);
                    AfficherBaril(spriteBatch, Monde.IntermedZone3.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone3.coffre);
                    break;
                case NomZone.IntermedZone4:
                    AfficherMap(spriteBatch, Monde.IntermedZone4.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone4.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone4.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone4.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone4.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone4.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone4.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone4.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone4.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone4.porteNord);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone4.porteSud);
                    AfficherBaril(spriteBatch, Monde.IntermedZone4.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone4.coffre);
                    break;
                case NomZone.IntermedZone5:
                    AfficherMap(spriteBatch, Monde.IntermedZone5.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone5.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone5.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone5.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone5.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone5.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone5.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone5.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone5.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone5.porteEst);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone5.porteOuest);
                    AfficherBaril(spriteBatch, Monde.IntermedZone5.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone5.coffre);
                    break;
                case NomZone.IntermedZone6:
                    AfficherMap(spriteBatch, Monde.IntermedZone6.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone6.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone6.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone6.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone6.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone6.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone6.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone6.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone6.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone6.porteEst);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone6.porteOuest);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone6.porteNord);
                    AfficherBaril(spriteBatch, Monde.IntermedZone6.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone6.coffre);
                    break;
                case NomZone.IntermedZone7:
                    AfficherMap(spriteBatch, Monde.IntermedZone7.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone7.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone7.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone7.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone7.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone7.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone7.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone7.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone7.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone7.porteSud);
                    AfficherBaril(spriteBatch, Monde.IntermedZone7.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone7.coffre);
                    break;
                case NomZone.IntermedZone8:
                    AfficherMap(spriteBatch, Monde.IntermedZone8.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone8.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone8.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone8.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone8.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone8.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone8.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone8.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone8.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone8.porteOuest);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone8.porteEst);
                    AfficherBaril(spriteBatch, Monde.IntermedZone8.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone8.coffre);
                    break;
                case NomZone.IntermedZone9:
                    AfficherMap(spriteBatch, Monde.IntermedZone9.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone9.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone9.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone9.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone9.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone9.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone9.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone9.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone9.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone9.porteOuest);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone9.porteNord);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone9.porteEst);
                    AfficherBaril(spriteBatch, Monde.IntermedZone9.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone9.coffre);
                    break;
                case NomZone.IntermedZone10:
                    AfficherMap(spriteBatch, Monde.IntermedZone10.map);
                    AfficherExplosion(spriteBatch, Monde.IntermedZone10.listExplosion);
                    AfficherMonstre(spriteBatch, Monde.IntermedZone10.listMonstreVivant);
                    AfficherRocheMonstre(spriteBatch, Monde.IntermedZone10.listRocheFeuxMonstre);
                    AfficherBouleMagie(spriteBatch, Monde.IntermedZone10.listBouleMagieJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone10.listFlecheJoueur);
                    AfficherFleche(spriteBatch, Monde.IntermedZone10.listFlecheMonstre);
                    AfficherPoisonBlop(spriteBatch, Monde.IntermedZone10.listPoisonBlopActif);
                    AfficherBouleEnergie(spriteBatch, Monde.IntermedZone10.listBouleEnergieJoueur);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone10.porteNord);
                    AfficherChangeurZone(spriteBatch, Monde.IntermedZone10.porteSud);
                    AfficherBaril(spriteBatch, Monde.IntermedZone10.listBarilActif);
                    AfficherCoffre(spriteBatch, Monde.IntermedZone10.coffre);
                    break;
              

                // The start-of-game state has no map; only the interface elements drawn above and
                // the character below appear.
                case NomZone.DebutGame:
                    break;
            }
            #endregion
            // The local character is drawn last but still inside the sorted batch, so its layer
            // depth, not this position, decides whether it covers world objects.
            player.perso.Draw(spriteBatch, camera.zonePosition,Scale);
            // End sorts the queued sprites and sends them to the device. Nothing drawn through
            // this batch appears before this call.
            spriteBatch.End();
        }

        /// <summary>
        /// Draws only explosions still flagged inUse whose position passes the cull. It uses a
        /// local counter instead of the shared intTest.
        /// </summary>
        private void AfficherExplosion(SpriteBatch spriteBatch,List<Explosion> listExplosion)
        {
            for (int i = 0; i < listExplosion.Count; i++)
            {
                explosionTest = listExplosion[i];
                if(explosionTest.inUse && IsInScreen(explosionTest.position))
                explosionTest.Draw(spriteBatch, camera.zonePosition, Scale);
            }
        }
        /// <summary>
        /// The wizard is culled by the top-left of its rectangle.
        /// </summary>
        private void AfficherMagicien(SpriteBatch spriteBatch)
        {
            if(IsInScreen(Monde.Ville.Magicien.rectangle.Location))
            Monde.Ville.Magicien.Draw(spriteBatch, camera.zonePosition, Scale);
        }
        /// <summary>
        /// A chest is culled by the top-left of its rectangle, so one whose corner lies beyond the
        /// 450-pixel margin is skipped even if part of it would be visible.
        /// </summary>
        private void AfficherCoffre(SpriteBatch spritebatch,CoffreDepart coffreDepart)
        {
            if (IsInScreen(coffreDepart.rectangle.Location))
            {
                coffreDepart.Draw(spritebatch,camera.zonePosition,Scale);
            }
        }
        /// <summary>
        /// Draws every barrel in the given list that passes the cull. There is no in-use flag here;
        /// the list itself decides which barrels exist.
        /// </summary>
        private void AfficherBaril(SpriteBatch spriteBatch,List<Baril> listBaril)
        {           
            for (intTest = 0; intTest < listBaril.Count; intTest++)
            {
                barilTest = listBaril[intTest];
                if (IsInScreen(barilTest.position))
                {
                    barilTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// Upgrade stones live in the player's list across zones. A stone is drawn only when it is
        /// in use, lies on the ground in the player's current zone, and passes the cull.
        /// </summary>
        private void AfficherUpgradeStone(SpriteBatch spriteBatch)
        {
            for (intTest = 0; intTest < player.perso.listUpgradeStoneSol.Count; intTest++)
            {
                upgradeStoneTest = player.perso.listUpgradeStoneSol[intTest];
                if (upgradeStoneTest.InUse && upgradeStoneTest.zoneSol == player.zoneCourante)
                {
                    if (IsInScreen(upgradeStoneTest.rectangle.Location))
                    {                     
                        upgradeStoneTest.Draw(spriteBatch, camera.zonePosition, Scale);
                    }
                }
            }
        }
        /// <summary>
        /// Ground gold is filtered by the zone it was dropped in. The extra bool passed to Draw is
        /// whether the character's rectangle overlaps the gold, letting it be drawn differently
        /// while the player stands on it.
        /// </summary>
        private void AfficherOrSol(SpriteBatch spriteBatch)
        {
            for (intTest = 0; intTest < player.perso.listOrSol.Count; intTest++)
            {
                orTest = player.perso.listOrSol[intTest];
                if (orTest.zoneSol == player.zoneCourante)
                {
                    if (IsInScreen(orTest.position))
                    {
                        orTest.Draw(spriteBatch, camera.zonePosition, player.perso.rectangle.Intersects(orTest.rectangle), Scale);
                    }
                }
            }
        }
        /// <summary>
        /// Handles the town's shared ground items. There is no zone check because this is only
        /// called from the Ville case.
        /// </summary>
        private void AfficherItemSolVille(SpriteBatch spriteBatch)
        {
            
            for (intTest = 0; intTest < Monde.Ville.listItemSolGeneral.Count; intTest++)
            {
                itemTest = Monde.Ville.listItemSolGeneral[intTest];
                if (IsInScreen(itemTest.position))
                {
                    // Drawing also updates selection: an on-screen item overlapping the character
                    // becomes SolSelec, otherwise Sol. Items that fail the cull keep whatever
                    // state they had.
                    if (itemTest.rectangle.Intersects(player.perso.rectangle)) itemTest.etat = EtatItem.SolSelec;
                    else itemTest.etat = EtatItem.Sol;
                    itemTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// Same selection and drawing logic as the town items, applied to the player's own ground
        /// items after filtering by the zone each item lies in.
        /// </summary>
        private void AfficherItemSol(SpriteBatch spriteBatch)
        {
            for (intTest = 0; intTest < player.perso.listItemSol.Count; intTest++)
            {
                itemTest = player.perso.listItemSol[intTest];
                if (itemTest.zoneSol == player.zoneCourante)
                {
                    if (IsInScreen(itemTest.position))
                    {
                        // The state is rewritten every frame while visible, so an item returns to
                        // Sol as soon as the character steps off it.
                        if (itemTest.rectangle.Intersects(player.perso.rectangle)) itemTest.etat = EtatItem.SolSelec;
                        else itemTest.etat = EtatItem.Sol;
                        itemTest.Draw(spriteBatch, camera.zonePosition, Scale);
                    }
                }
            }
        }
        /// <summary>
        /// The enchanter is drawn without a cull check.
        /// </summary>
        private void AfficherEnchanteur(SpriteBatch spriteBatch)
        {
            Monde.UpgradeHouse.enchanteur.Draw(spriteBatch, camera.zonePosition, Scale);
        }
        /// <summary>
        /// Draws two kinds of floating text directly with DrawString. Picked-up gold amounts appear
        /// in yellow and headshot values in red, each only while in use and inside the cull
        /// rectangle.
        /// </summary>
        private void AfficherOrHeadShot(SpriteBatch spriteBatch)
        {
            for (intTest = 0; intTest < player.listOrRamasser.Count; intTest++)
            {
                afficheurOrTest = player.listOrRamasser[intTest];
                if (afficheurOrTest.InUse && IsInScreen(afficheurOrTest.position))
                {
                    // Converts a world position to screen space the same way sprites are placed:
                    // scale first, then subtract the camera. For position (500, 300), Scale 0.67
                    // and zonePosition (100, 50), the text lands at (235, 151).
                    p.X = afficheurOrTest.position.X * Scale - camera.zonePosition.X;
                    p.Y = afficheurOrTest.position.Y * Scale - camera.zonePosition.Y;
                    // The text itself is not scaled; only its position follows Scale. This
                    // overload has no layer depth and so draws at depth 0, in front of the world.
                    spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, afficheurOrTest.valeur, p, Color.Yellow);
                }
            }
            // The headshot list uses the same placement arithmetic as the gold list above, with
            // red text.
            for (intTest = 0; intTest < player.listHeadShot.Count; intTest++)
            {
                afficheurDegatTest = player.listHeadShot[intTest];
                if (afficheurDegatTest.InUse && IsInScreen(afficheurDegatTest.position))
                {
                    p.X = afficheurDegatTest.position.X * Scale - camera.zonePosition.X;
                    p.Y = afficheurDegatTest.position.Y * Scale - camera.zonePosition.Y;
                    spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, afficheurDegatTest.valeur, p, Color.Red);
                }
            }
        }
        /// <summary>
        /// Lava is drawn only while in use and within the cull rectangle, from the zone list passed
        /// in.
        /// </summary>
        private void AfficherLave(SpriteBatch spriteBatch,List<Lave> listLave)
        {
            for (intTest = 0; intTest < listLave.Count; intTest++)
            {
                laveTest = listLave[intTest];
                if (laveTest.InUse && IsInScreen(laveTest.position))
                {
                    laveTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// Monster fire rocks follow the same rule: in use and on screen.
        /// </summary>
        private void AfficherRocheMonstre(SpriteBatch spriteBatch, List<RocheFeux> listRoche)
        {
            for (intTest = 0; intTest < listRoche.Count; intTest++)
            {
                rocheTest = listRoche[intTest];
                if (rocheTest.InUse && IsInScreen(rocheTest.position))
                {
                    rocheTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// The player's energy balls are drawn only while in use and on screen.
        /// </summary>
        private void AfficherBouleEnergie(SpriteBatch spriteBatch,List<BouleEnergie> listBouleEnergie)
        {
            for (intTest = 0; intTest < listBouleEnergie.Count; intTest++)
            {
                bouleEnergieTest = listBouleEnergie[intTest];
                if (bouleEnergieTest.InUse && IsInScreen(bouleEnergieTest.position))
                {
                    bouleEnergieTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// The player's magic balls are drawn only while in use and on screen.
        /// </summary>
        private void AfficherBouleMagie(SpriteBatch spriteBatch,List<BouleMagie> listBouleMagie)
        {
            for (intTest = 0; intTest < listBouleMagie.Count; intTest++)
            {
                bouleMagieTest = listBouleMagie[intTest];
                if (bouleMagieTest.InUse && IsInScreen(bouleMagieTest.position))
                {
                    bouleMagieTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// Books on the ground are filtered by the zone they lie in. Their selection flag is
        /// updated before the cull, so even an off-screen book is deselected once the character no
        /// longer overlaps it.
        /// </summary>
        private void AfficherLivreSol(SpriteBatch spriteBatch)
        {
            for (intTest = 0; intTest < player.perso.listLivreSol.Count; intTest++)
            {
                livreTest = player.perso.listLivreSol[intTest];
                if (livreTest.zoneSol == player.zoneCourante)
                {
                    // Overlap is tested in world coordinates between the book's rectangle and the
                    // character's rectangle; no Scale is involved.
                    if (livreTest.rectangle.Intersects(player.perso.rectangle))
                    {
                        livreTest.selec = true;
                    }
                    else
                    {
                        livreTest.selec = false;
                    }
                    // The cull uses the top-left of the book's rectangle rather than a separate
                    // position field.
                    if (IsInScreen(livreTest.rectangle.Location))
                    {
                        livreTest.Draw(spriteBatch, camera.zonePosition, Scale);
                    }
                }
            }
        }
        /// <summary>
        /// The blacksmith is drawn without a cull check.
        /// </summary>
        private void AfficherForgeron(SpriteBatch spriteBatch)
        {
            Monde.Forge.forgeron.Draw(spriteBatch, camera.zonePosition, Scale);
        }
        /// <summary>
        /// Poison blobs are drawn when active and when the top-left of their rectangle passes the
        /// cull.
        /// </summary>
        private void AfficherPoisonBlop(SpriteBatch spriteBatch,List<PoisonBlop> listPoisonBlop)
        {
            for (intTest = 0; intTest < listPoisonBlop.Count; intTest++)
            {
                poisonBlopTest = listPoisonBlop[intTest];
                if (poisonBlopTest.inUse)
                {
                    if (IsInScreen(poisonBlopTest.rectangle.Location))
                    {                            
                        poisonBlopTest.Draw(spriteBatch, camera.zonePosition, Scale);                            
                    }
                }
            }
        }
        /// <summary>
        /// Draws every other player present in the local player's zone. Each case reads that zone's
        /// listJoueursPresents, and zones without a case, such as DebutGame, draw none.
        /// </summary>
        private void AfficherAutrePersonage(SpriteBatch spriteBatch)
        {
            switch (player.zoneCourante)
            {
                case NomZone.Ville:
                    // A count of one or less means only the local player can be present, so the
                    // loop is skipped. Each town case below repeats the same pattern for its own
                    // zone.
                    if (Monde.Ville.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.Ville.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.Ville.listJoueursPresents[intTest];
                            // The local player is excluded by reference comparison, because its
                            // character is drawn separately at the end of Draw. The cull uses each
                            // character's position.
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.Auberge:
                    if (Monde.Auberge.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.Auberge.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.Auberge.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.Forge:
                    if (Monde.Forge.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.Forge.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.Forge.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.UpgradeHouse:
                    if (Monde.UpgradeHouse.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.UpgradeHouse.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.UpgradeHouse.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.CrystalZone1:
                    if (Monde.CrystalZone1.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.CrystalZone1.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone1.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.CrystalZone2:
                    if (Monde.CrystalZone2.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.CrystalZone2.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone2.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.CrystalZone3:
                    if (Monde.CrystalZone3.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.CrystalZone3.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone3.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.CrystalZone4:
                    if (Monde.CrystalZone4.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.CrystalZone4.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone4.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone1:
                    if (Monde.IntermedZone1.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone1.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone1.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone2:
                    if (Monde.IntermedZone2.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone2.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone2.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone3:
                    if (Monde.IntermedZone3.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone3.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone3.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone4:
                    if (Monde.IntermedZone4.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone4.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone4.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone5:
                    if (Monde.IntermedZone5.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone5.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone5.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone6:
                    if (Monde.IntermedZone6.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone6.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone6.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone7:
                    if (Monde.IntermedZone7.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone7.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone7.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone8:
                    if (Monde.IntermedZone8.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone8.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone8.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone9:
                    if (Monde.IntermedZone9.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone9.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone9.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
                case NomZone.IntermedZone10:
                    if (Monde.IntermedZone10.listJoueursPresents.Count > 1)
                    {
                        for (intTest = 0; intTest < Monde.IntermedZone10.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone10.listJoueursPresents[intTest];
                            if (playerTest != player && IsInScreen(playerTest.perso.position))
                                playerTest.perso.Draw(spriteBatch, camera.zonePosition, Scale);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Draws the scrolls of the given zone. When the character is in the PlaceParcho state, it
        /// first draws the scroll being placed, with no cull so the preview always follows the
        /// placer.
        /// </summary>
        private void AfficheParcho(SpriteBatch spriteBatch,List<Parcho> listParcho)
        {
            if (player.perso.etat == EtatPersonnage.PlaceParcho)
            {
                player.perso.placeurParcho.parchoAPlacer.Draw(spriteBatch, camera.zonePosition, Scale);
            }
            for (intTest = 0; intTest < listParcho.Count; intTest++)
            {
                parchoTemp = listParcho[intTest];
                // Every scroll in the list that passes the cull is drawn; there is no in-use
                // filter here.
                if (IsInScreen(parchoTemp.position))
                    parchoTemp.Draw(spriteBatch, camera.zonePosition, Scale);
            }
        }
        /// <summary>
        /// The inn's waitress is drawn without a cull check.
        /// </summary>
        private void AfficherServeuse(SpriteBatch spriteBatch)
        {            
                Monde.Auberge.serveuse.Draw(spriteBatch, camera.zonePosition, Scale);            
        }
        /// <summary>
        /// The crystal is culled by its position. The visibility flag chosen in Draw is passed
        /// through unchanged to the crystal's own Draw.
        /// </summary>
        private void AfficherCrystal(SpriteBatch spriteBatch,Crystal crystal,bool crystalVisible)
        {
            if (IsInScreen(crystal.position))
            {
               crystal.Draw(spriteBatch, camera.zonePosition, crystalVisible, Scale);
            }
        }
        /// <summary>
        /// Monsters in the given list are drawn whenever their position passes the cull, with no
        /// in-use check. The caller decides whether the list is drawn at all, as the crystal zones
        /// do with the activator's wait flag.
        /// </summary>
        private void AfficherMonstre(SpriteBatch spriteBatch,List<Monstre> listMonstre)
        { 
            for (intTest = 0; intTest < listMonstre.Count; intTest++)
            {
                monstreTest = listMonstre[intTest];         
                    if(IsInScreen(monstreTest.position))                   
                        monstreTest.Draw(spriteBatch, camera.zonePosition, Scale);            
            }
        }
        /// <summary>
        /// The same helper serves both player and monster arrow lists; each arrow needs InUse and a
        /// passing cull.
        /// </summary>
        private void AfficherFleche(SpriteBatch spriteBatch,List<Fleche> listFleche)
        {          
            for (intTest = 0; intTest < listFleche.Count; intTest++)
            {
                flecheTest = listFleche[intTest];
                if(flecheTest.InUse && IsInScreen(flecheTest.position))
                    flecheTest.Draw(spriteBatch, camera.zonePosition, Scale);
            }
        }
        /// <summary>
        /// The portal is drawn whenever it passes the cull. It is highlighted only when the
        /// character overlaps it and the town's PortalActif flag is set; otherwise it gets false.
        /// </summary>
        private void AfficherPortal(SpriteBatch spriteBatch)
        {
            if (IsInScreen(Monde.Ville.portal.position))
            {
                if (player.perso.rectangle.Intersects(Monde.Ville.portal.rectangle) && Monde.Ville.PortalActif)
                    Monde.Ville.portal.Draw(spriteBatch, camera.zonePosition, true,Scale);
                else
                    Monde.Ville.portal.Draw(spriteBatch, camera.zonePosition, false, Scale);
            }
        }
        /// <summary>
        /// The same helper draws every door and exit, culled by its position.
        /// </summary>
        private void AfficherChangeurZone(SpriteBatch spriteBatch, ChangeurDeZone changeurZone)
        {
            if (IsInScreen(changeurZone.position))
            {
                changeurZone.Draw(spriteBatch, camera.zonePosition, Scale);
            }
        }
        /// <summary>
        /// Draws a map in two passes: first the tiles list, then the tilesDessin list, each tile
        /// culled by its own position. Maps with thousands of tiles still loop over every entry;
        /// the cull only skips the draw call.
        /// </summary>
        private void AfficherMap(SpriteBatch spriteBatch, Map map)
        {
            for (intTest = 0; intTest < map.tiles.Count; intTest++)
            {
                tileTest = map.tiles[intTest];
                if (IsInScreen(tileTest.position))
                {                    
                    tileTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
            // The second list is processed with the same shared counter, which the first loop has
            // left at the end of tiles and is reset here.
            for (intTest = 0; intTest < map.tilesDessin.Count; intTest++)
            {
                tileTest = map.tilesDessin[intTest];
                if (IsInScreen(tileTest.position))
                {
                    tileTest.Draw(spriteBatch, camera.zonePosition, Scale);
                }
            }
        }
        /// <summary>
        /// Returns true when a world point, once multiplied by Scale, falls inside the padded
        /// camera rectangle from Draw, with every bound inclusive. With Scale 0.67 and minX 550 /
        /// maxX 2730, X = 3000 maps to 2010 and passes, while X = 4200 maps to 2814 and fails.
        /// </summary>
        private bool IsInScreen(Point position)
        {
            
            if (position.X * Scale >= minX && position.X * Scale <= maxX && position.Y * Scale >= minY && position.Y * Scale <= maxY)
                return true;
            else return false;
        }
        /// <summary>
        /// Same test for Vector2 positions. The scaled float values are compared directly against
        /// the integer bounds with no rounding, so 820.9 against maxX 820 fails.
        /// </summary>
        private bool IsInScreen(Vector2 position)
        {

            if (position.X * Scale >= minX && position.X * Scale <= maxX && position.Y * Scale >= minY && position.Y * Scale <= maxY)
                return true;
            else return false;
        }
    }
}
