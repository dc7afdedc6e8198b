/*
 * Draws one player's on-screen panel each frame. It shows a panel background in one of two
 * variants, four spell icons tinted by learned and cooldown state with a countdown number, and
 * translucent red overlays on consumable slots whose count is zero. It also draws a red health bar
 * scaled to current life and, while the character is dead, a centred countdown frame. The
 * constructor fixes the rectangle sizes and then calls LoadInterfaceJoueur, which picks the icon
 * offsets for the character's type, loads the font and computes the panel position from the
 * camera. That position is computed only once and is not recalculated in Draw. Draw must be called
 * between SpriteBatch Begin and End, and AfficherParcho decides which panel variant and which set
 * of counters it uses.
 */
#region Using
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Xbox360Deffender
{
    /// <summary>
    /// Bound to the single Player given to the constructor. The private rectangles, vectors and
    /// colour below are scratch values that Draw overwrites on every call.
    /// </summary>
    public class InterfaceJoueur
    {
        #region Variables membres
        /// <summary>
        /// joueur a qui appartient l'interface
        /// </summary>
        Player player;
        /// <summary>
        /// position du point source du sort 1 sur la sheet
        /// </summary>
        Point sourceSort1;
        /// <summary>
        /// position du point source du sort 2 sur la sheet
        /// </summary>
        Point sourceSort2;
        /// <summary>
        /// position du point source du sort 3 sur la sheet
        /// </summary>
        Point sourceSort3;
        /// <summary>
        /// position du point source du sort 4 sur la sheet
        /// </summary>
        Point sourceSort4;
        /// <summary>
        /// position du point source de l'interface potion
        /// </summary>
        Point sourceInterfacePotion;
        /// <summary>
        /// position du point source de l'interface Parcho
        /// </summary>
        Point sourceInterfaceParcho;
        /// <summary>
        /// rectangle du carre potion vide
        /// </summary>
        Rectangle rectangleCarrePotionVide;
        /// <summary>
        /// Vector2 du point ou sera placer l'interface
        /// </summary>
        Vector2 position;
        /// <summary>
        /// Font du jeux
        /// </summary>
        SpriteFont font;
        /// <summary>
        /// rectangle pour afficher les icone des sort
        /// </summary>
        Rectangle rectangleAffichageSort;
        /// <summary>
        /// rectangle pour afficher l'interface en entier
        /// </summary>
        Rectangle rectangleAffichageInterface;
        /// <summary>
        /// rectangle source pour afficher les icone des sorts
        /// </summary>
        Rectangle sourceRectangleSort;
        /// <summary>
        /// rectangle source pour l'affichage de l'interface en entier
        /// </summary>
        Rectangle sourceRectangleInterface;
        /// <summary>
        /// rectangle source du decompte de mort
        /// </summary>
        Rectangle sourceRectangleCptMort;
        /// <summary>
        /// rectangle d'affichage du decompte de mort
        /// </summary>
        Rectangle rectangleAffichageCptMort;
        /// <summary>
        /// position du rectangle d'affichage des icones des sorts
        /// </summary>
        Point p;
        /// <summary>
        /// variable temporaire vector2
        /// </summary>
        Vector2 vectorTest;
        /// <summary>
        /// teinte des icones des sorts
        /// </summary>
        Color teinte;
         #endregion

        #region Variables 
        /// <summary>
        /// When true, Draw uses the panel variant at sourceInterfaceParcho and checks the nbParcho
        /// counters. When false it uses the potion variant and the potion counters. It starts as
        /// false.
        /// </summary>
        public bool AfficherParcho;
        #endregion

        #region Declarations 
        /// <summary>
        /// _joueur.perso and _joueur.gestionaireAffichage.camera must already be set, because
        /// LoadInterfaceJoueur reads both before the constructor returns.
        /// </summary>
        public InterfaceJoueur(Player _joueur)
        {
            player = _joueur;
            // A 32x32 square, the same spacing that Draw uses between the four consumable slots.
            rectangleCarrePotionVide = new Rectangle(0, 0, 32, 32);
            AfficherParcho = false;
            // Icons are 45x45 cells on the icon sheet. Every X offset chosen in
            // LoadInterfaceJoueur is a multiple of 45; for example 270 is the seventh cell, since
            // 6 x 45 = 270.
            rectangleAffichageSort = new Rectangle(0, 0, 45, 45);
            // The whole panel is 455x122. Because sourceInterfacePotion starts at X = 455, the
            // potion variant sits directly to the right of the parchment variant on the same
            // texture.
            rectangleAffichageInterface = new Rectangle(0, 0, 455, 122);
            sourceRectangleSort = new Rectangle(0, 0, 45, 45);
            sourceRectangleInterface = new Rectangle(0, 0, 455, 122);
            // Must come after player is assigned, since the load reads the character type and the
            // camera through it.
            LoadInterfaceJoueur();
            // One death-countdown frame is 200x100. DrawCptMort slides the source X across a
            // horizontal strip of these frames.
            rectangleAffichageCptMort = new Rectangle(0, 0, 200, 100);
            sourceRectangleCptMort  = new Rectangle(0, 0, 200, 100);
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Permet de load les points sources des icones des sort.
        /// </summary>
        private void LoadInterfaceJoueur()
        {
            // Each case sets only X, so Y stays 0 and every icon comes from the top row of the
            // sheet. For a type with no case, all four offsets stay 0 and every slot shows the
            // first cell.
            switch (player.perso.type)
            {
                case TypePerso.Archer:
                    sourceSort1.X = 270;
                    sourceSort2.X = 0;
                    sourceSort3.X = 135;
                    sourceSort4.X = 180;
                    break;
                case TypePerso.Guerrier:
                    sourceSort1.X = 45;
                    sourceSort2.X = 315;
                    sourceSort3.X = 360;
                    sourceSort4.X = 225;
                    break;
                case TypePerso.Mage:
                    sourceSort1.X = 405;
                    sourceSort2.X = 495;
                    sourceSort3.X = 450;
                    sourceSort4.X = 90;
                    break;
            }
            // Loaded through the shared content manager, which must already be initialised when
            // the interface is built.
            font = GestionnaireTexture.Content.Load<SpriteFont>("Font/Font1");
            Camera camera = player.gestionaireAffichage.camera;
            // Centres the 455-wide panel horizontally (227 is half of 455, rounded down) and sets
            // its top 145 px above the bottom edge of the view, which leaves 23 px under the
            // 122-px panel. Worked example: with the camera at (0,0) and a 1280x720 view, the
            // position is (640 - 227, 720 - 145) = (413, 575).
            position = new Vector2(camera.positionCamera.X + (camera.largeur / 2) - 227, camera.positionCamera.Y + camera.hauteur - 145);
            sourceInterfaceParcho = new Point(0, 0);
            sourceInterfacePotion = new Point(455, 0);
        }

        /// <summary>
        /// Centres the 200x100 frame using only the camera's width and height; positionCamera is
        /// not used here, unlike the panel position. The source X is (10 - seconds) x 200. For
        /// example, 3 seconds gives 7 x 200 = 1400, and 0 gives 2000, the eleventh frame.
        /// </summary>
        private void DrawCptMort(SpriteBatch spriteBatch)
        {
            rectangleAffichageCptMort.X = player.gestionaireAffichage.camera.largeur / 2 - 100;
            rectangleAffichageCptMort.Y = player.gestionaireAffichage.camera.hauteur / 2 - 50;
            // TimeSpan.Seconds is only the seconds component, from 0 to 59. Any value outside 0 to
            // 10 matches no case, so the X set on an earlier frame stays in use.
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
            // This overload takes no layer depth, so the frame is drawn at depth 0, not at the
            // small explicit depths used by the rest of the panel.
            spriteBatch.Draw(GestionnaireTexture.SheetDecompteMort, rectangleAffichageCptMort, sourceRectangleCptMort, Color.White);
        }

        /// <summary>
        /// Permet de dessiner l'interface du joueur
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, float scale)
        {
            // Drawn first, but in the same batch as the rest. When it ends up relative to the
            // panel depends on how the caller began the batch.
            if (player.perso.etat == EtatPersonnage.Mort)
            {
                DrawCptMort(spriteBatch);
            }
           // The two branches differ only in which half of the panel texture is used as the
           // source.
           if (AfficherParcho == true)
            {
                sourceRectangleInterface.Location = sourceInterfaceParcho;
                // Layer depths (panel 0.001, health bar 0.0009, icons 0.0004, text and overlays
                // 0.0003) order these elements only if the batch was begun with depth sorting.
                spriteBatch.Draw(GestionnaireTexture.textureInterfaceJoueur, position, sourceRectangleInterface, Color.White, 0, Vector2.Zero, 1,
                    SpriteEffects.None, 0.001f);
            }
            else
            {
                sourceRectangleInterface.Location = sourceInterfacePotion;
                spriteBatch.Draw(GestionnaireTexture.textureInterfaceJoueur, position, sourceRectangleInterface, Color.White, 0, Vector2.Zero, 1,
                    SpriteEffects.None, 0.001f);
            }
            // Reset before the switch so a type with no case still ends with a defined tint.
            teinte = Color.White;
            switch (player.perso.type)
            {
                case TypePerso.Archer:
                    #region Affiche les icones des sort du archer
                    // Each spell slot follows the same rule. A spell not learned is tinted red. A
                    // learned spell on cooldown is tinted gray and gets a red countdown. A learned
                    // spell that is ready is drawn white.
                    if (player.perso.multifleche.learned)
                    {
                        if (player.perso.multifleche.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 131;
                            vectorTest.Y = position.Y + 75;
                            // The countdown sits 15 px right of and 10 px below its icon (131 vs
                            // 116, 75 vs 65). One second is added because TimeSpan.Seconds drops
                            // the fraction: 2.4 s remaining gives (2.4 + 1).Seconds = 3, so the
                            // last second shows 1 and not 0.
                            spriteBatch.DrawString(font, Utils.GetStringChiffre ((player.perso.multifleche.TempRestantCoolDown + TimeSpan.FromSeconds(1)).Seconds), 
                                vectorTest, Color.Red , 0, Vector2.Zero, 1,
                        SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    // The four icon slots are spaced 90 px apart: 116, 206, 296 and 386 from the
                    // panel's left edge, all 65 px down.
                    vectorTest.X = position.X + 116;
                    vectorTest.Y = position.Y + 65;
                    sourceRectangleSort.Location = sourceSort1;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                        SpriteEffects.None, 0.0004f);
                    // Same rule as the first slot. Here the one-second rounding is applied as
                    // Seconds + 1, so 2.4 s shows 2 + 1 = 3.
                    if (player.perso.cercleDeFleche.learned)
                    {
                        if (player.perso.cercleDeFleche.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 221;
                            vectorTest.Y = position.Y + 75;
                            // Countdown for the second slot, 90 px to the right of the first
                            // countdown.
                            spriteBatch.DrawString(font, Utils.GetStringChiffre(player.perso.cercleDeFleche.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest,  Color.Red, 0, Vector2.Zero, 1,  SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 206;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort2;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                        SpriteEffects.None, 0.0004f);
                    // Third archer slot, drawn at the same offsets as the other classes' third
                    // slot.
                    if (player.perso.flecheFeux.learned)
                    {
                        if (player.perso.flecheFeux.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 311;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font, Utils.GetStringChiffre  (player.perso.flecheFeux.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest,Color.Red , 0, Vector2.Zero, 1,
                        SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 296;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort3;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                        SpriteEffects.None, 0.0004f);
                    // Fourth archer slot, the rightmost icon position.
                    if (player.perso.flecheGlace.learned)
                    {
                        if (player.perso.flecheGlace.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 401;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre(player.perso.flecheGlace.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest, Color.Red, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 386;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort4;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                        SpriteEffects.None, 0.0004f);
                    #endregion
                    break;
                case TypePerso.Guerrier:
                    #region Affiche les icones des sort du guerrier
                    // The warrior layout repeats the archer one: same slot coordinates, same tint
                    // rule, only the spell objects and sheet offsets differ.
                    if (player.perso.encouragement.learned)
                    {
                        if (player.perso.encouragement.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 131;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre (player.perso.encouragement.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest, Color.Red, 0, Vector2.Zero, 1,
                            SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 116;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort1;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                    SpriteEffects.None, 0.0004f);
                    // Second warrior slot.
                    if (player.perso.tornade.learned)
                    {
                        if (player.perso.tornade.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 221;
                            vectorTest.Y = position.Y + 75;

                            spriteBatch.DrawString(font,  Utils.GetStringChiffre(player.perso.tornade.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds),
                                vectorTest,  Color.Red, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 206;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort2;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    // Third warrior slot.
                    if (player.perso.tremblement.learned)
                    {
                        if (player.perso.tremblement.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 311;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,Utils.GetStringChiffre (player.perso.tremblement.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds),
                             vectorTest, Color.Red , 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 296;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort3;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    // Fourth warrior slot.
                    if (player.perso.protection.learned)
                    {
                        if (player.perso.protection.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 401;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre(player.perso.protection.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest,  Color.Red , 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 386;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort4;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    #endregion
                    break;
                case TypePerso.Mage:
                    #region Affiche les icones des sort du mage
                    // The mage layout also repeats the same slot positions and tint rule with the
                    // mage's four spells.
                    if (player.perso.lanceurBouleEnergie.learned)
                    {
                        if (player.perso.lanceurBouleEnergie.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 131;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre (player.perso.lanceurBouleEnergie.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds),
                           vectorTest, Color.Red, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 116;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort1;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    // Second mage slot.
                    if (player.perso.soin.learned)
                    {
                        if (player.perso.soin.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 221;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre(player.perso.soin.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest,  Color.Red , 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 206;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort2;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    // Third mage slot.
                    if (player.perso.cure.learned)
                    {
                        if (player.perso.cure.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 311;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre (player.perso.cure.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest,  Color.Red , 0, Vector2.Zero, 1,  SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 296;
                    vectorTest.Y = position.Y + 65;
                    rectangleAffichageSort.Location = p;
                    sourceRectangleSort.Location = sourceSort3;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort,vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    // Fourth mage slot.
                    if (player.perso.bouleExplosive.learned)
                    {
                        if (player.perso.bouleExplosive.coolDown == true)
                        {
                            teinte = Color.Gray;
                            vectorTest.X = position.X + 401;
                            vectorTest.Y = position.Y + 75;
                            spriteBatch.DrawString(font,  Utils.GetStringChiffre(player.perso.bouleExplosive.TempRestantCoolDown.Seconds + TimeSpan.FromSeconds(1).Seconds), 
                                vectorTest,  Color.Red , 0, Vector2.Zero, 1,  SpriteEffects.None, 0.0003f);
                        }
                        else teinte = Color.White;
                    }
                    else teinte = Color.Red;
                    vectorTest.X = position.X + 386;
                    vectorTest.Y = position.Y + 65;
                    sourceRectangleSort.Location = sourceSort4;
                    rectangleAffichageSort.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.SheetIconeSort, vectorTest, sourceRectangleSort, teinte, 0, Vector2.Zero, 1,
                SpriteEffects.None, 0.0004f);
                    #endregion
                    break;
            }
           // The four consumable slots form a diamond of 32-px squares: left at (0,58), top at
           // (32,26), right at (64,58), bottom at (32,90) relative to the panel. The dim red
           // overlay marks only a count equal to exactly zero; any other value leaves the slot as
           // drawn by the panel texture.
           if (AfficherParcho == false) 
            {
                #region Affiche les icones des Potions
                if (player.perso.nbPetitePotionSoin == 0)
                {

                    vectorTest.X = position.X;
                    vectorTest.Y = position.Y + 58;
                    // Passing null as the source draws the whole empty-slot texture. Red
                    // multiplied by 0.7 gives a 70% opacity tint under premultiplied alpha.
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                if (player.perso.nbPotionSoin == 0)
                {

                    vectorTest.X = position.X + 32;
                    vectorTest.Y = position.Y + 26;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                if (player.perso.nbPotionStopCoolDown == 0)
                {

                    vectorTest.X = position.X + 64;
                    vectorTest.Y = position.Y + 58;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                if (player.perso.nbPotionResurec == 0)
                {
                    vectorTest.X = position.X + 32;
                    vectorTest.Y = position.Y + 90;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide,vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                #endregion
                }
            
            else
            {
                #region Affiche les icones des Parchos

                // The scroll counters reuse exactly the same four slot positions and overlay as
                // the potions.
                if (player.perso.nbParchoColonne == 0)
                {

                    vectorTest.X = position.X;
                    vectorTest.Y = position.Y + 58;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                if (player.perso.nbParchoCactus == 0)
                {

                    vectorTest.X = position.X + 32;
                    vectorTest.Y = position.Y + 26;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                if (player.perso.nbParchoTronc == 0)
                {

                    vectorTest.X = position.X + 64;
                    vectorTest.Y = position.Y + 58;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                if (player.perso.nbParchoBaril == 0)
                {
                    vectorTest.X = position.X + 32;
                    vectorTest.Y = position.Y + 90;
                    spriteBatch.Draw(GestionnaireTexture.texturePotionVide, vectorTest,
                        null, Color.Red * 0.7f, 0, Vector2.Zero, 1, SpriteEffects.None, 0.0003f);
                }
                #endregion
            }

            #region Affiche l'interface des vie du joueur 
		    // The bar width is Vie x 339 / VieMAximum, truncated. Example: Vie 50 and VieMAximum
		    // 200 give 339 / 200 = 1.695, then 50 x 1.695 = 84.75, so the width is 84. VieMAximum
		    // must be positive for this to give a meaningful width.
		    int puissanceMax = player.perso.VieMAximum;
            int puissanceActuel = player.perso.Vie;
            int affichageBarreMax = 339;
            double testing = (double)puissanceActuel / (double)puissanceMax;
            double testing2 = (double)affichageBarreMax / (double)puissanceMax;
            // The trailing x 1 does not change the value. The cast to int truncates toward zero.
            rectangleAffichageInterface.Width = (int)((puissanceActuel * testing2) * 1);
            rectangleAffichageInterface.Height = 17;
            // The bar starts 106 px right of and 4 px below the panel's top-left corner and is 17
            // px high. BlankTexture is stretched over it and tinted red.
            rectangleAffichageInterface.X = (int)position.X+106;
            rectangleAffichageInterface.Y = (int)position.Y + 4;
            spriteBatch.Draw(GestionnaireTexture.BlankTexture, rectangleAffichageInterface, null, Color.Red, 0f, Vector2.Zero, SpriteEffects.None, 0.0009f); 
            #endregion
	    }
        #endregion
    }
}
