/*
 * Models one item that can lie on the ground or sit in an inventory, and draws its ground sprite.
 * A caller constructs an Item and then calls Load with an item name, a level and a zone. Load
 * stores the zone and name and calls CreerItem, which empties the bonus list and uses the name
 * alone to pick the item's category, its sub-category and three sprite-sheet positions. Draw then
 * reads etat to choose the normal or highlighted ground frame, and typeItem to choose the weapons
 * sheet or the armor sheet. The private sourceRectangle is shared between Draw calls: each call
 * moves it, and its last location stays until the next move.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    /// <summary>
    /// The public fields can be overwritten by any caller. The sprite positions and both categories
    /// match nomItem only as long as the name is changed through Load.
    /// </summary>
    public class Item
    {
        #region Variable

        /// <summary>
        /// Key for CreerItem's switch. Every sprite position and both category fields come from it,
        /// and ToString turns it into text.
        /// </summary>
        public NomItem nomItem;
        /// <summary>
        /// Broad category set by CreerItem: Arme, ArmurePrincipale, ArmureSecondaire or Bijoux in
        /// the shown cases. Draw tests it only for Arme, and every other value draws from the armor
        /// ground sheet.
        /// </summary>
        public TypeItem typeItem;
        /// <summary>
        /// Finer sub-category, set beside typeItem in every CreerItem case. This class sets it but
        /// never reads it.
        /// </summary>
        public SpecificTypeItem specificTypeItem;
        /// <summary>
        /// A 64 by 48 rectangle at the origin, the same size as one ground sprite frame. Nothing in
        /// this class moves it.
        /// </summary>
        public Rectangle rectangle = new Rectangle(0, 0, 32 * 2, 24 * 2);
        /// <summary>
        /// position is in unscaled world units, because Draw multiplies it by scale. sourceSol and
        /// sourceSolSelec are the top-left corners of the normal and highlighted ground frames.
        /// sourceInventaire is a corner on an inventory sheet, and Draw does not use it.
        /// </summary>
        public Point position, sourceSol, sourceSolSelec, sourceInventaire;
        public int indexInventaire;
        /// <summary>
        /// Chooses the ground frame in Draw: Sol gives sourceSol and SolSelec gives sourceSolSelec.
        /// Any other state keeps the frame chosen by the previous Draw call.
        /// </summary>
        public EtatItem etat;
        /// <summary>
        /// Passed to SpriteBatch as the layer depth, which XNA expects to lie between 0 and 1. It
        /// only orders sprites when the batch was begun with a depth-sorting mode.
        /// </summary>
        public float ettageAffichage;
        /// <summary>
        /// Not assigned in this class, and Load does not reset it, so a reloaded Item keeps its old
        /// id.
        /// </summary>
        public Guid id;

        /// <summary>
        /// CreerItem empties this list on every Load, so a reused Item never carries bonuses from
        /// its previous identity.
        /// </summary>
        public List<Bonus> listBonus = new List<Bonus>();
        /// <summary>
        /// Frames are 64 by 48 (32 * 2 by 24 * 2). Draw overwrites only sourceRectangle's Location,
        /// so its size must stay equal to the frame size that all sourceSol and sourceSolSelec
        /// coordinates below assume.
        /// </summary>
        private Rectangle rectangleAffichage = new Rectangle(0, 0, 32 * 2, 24 * 2), sourceRectangle = new Rectangle(0, 0, 32 * 2, 24 * 2);
        /// <summary>
        /// Taken from Load's _zone argument and stored as given.
        /// </summary>
        public NomZone zoneSol;
        public int prixVente;
        /// <summary>
        /// The sale price and its text form are kept separately. The constructor sets the text to
        /// an empty string, so it is not null before a price is written.
        /// </summary>
        public string prixVenteString;
        /// <summary>
        /// Load resets this count to 0 at the same time CreerItem empties listBonus.
        /// </summary>
        public int nbBonus;
        /// <summary>
        /// Stored by Load with no range check.
        /// </summary>
        public int level;

        /// <summary>
        /// Preallocated with room for 1000 characters. Load clears it by setting Length to 0, which
        /// keeps that capacity.
        /// </summary>
        public StringBuilder info = new StringBuilder(1000);
        private Point p;
        /// <summary>
        /// Every Draw call reuses this field to hold the screen position, instead of building a new
        /// Vector2 each frame.
        /// </summary>
        private Vector2 vectorTest;

        /// <summary>
        /// These stats start at zero, and neither Load nor CreerItem sets them; callers must fill
        /// them in.
        /// </summary>
        public int degatMin = 0, degatMax = 0, armure = 0, value = 0;
        /// <summary>
        /// False when the Item is created, and nothing in this class changes it.
        /// </summary>
        public bool equiper = false;

        #endregion

        /// <summary>
        /// Leaves nomItem, typeItem and the sprite positions at their enum and Point defaults. Draw
        /// only shows a meaningful frame after Load has run.
        /// </summary>
        public Item()
        {
            prixVenteString = "";
        }

        /// <summary>
        /// Turns this object into a fresh item of the given name, so the same Item can be loaded
        /// again. It resets only the name, zone, level, bonus list, bonus count and info text.
        /// Position, etat, id, prices, stats and equiper keep whatever values they had.
        /// </summary>
        public void Load(NomItem _nom, int _level, NomZone _zone)
        {
            zoneSol = _zone;
            nomItem = _nom;
            // Must run after nomItem is assigned, because CreerItem switches on nomItem. CreerItem
            // does not read level, so setting level afterwards changes nothing.
            CreerItem();
            level = _level;
            info.Length = 0;
            // Brings the count back to zero to match the list CreerItem has just emptied.
            nbBonus = 0;
        }

        /// <summary>
        /// Draws the ground sprite at the item's world position, moved into screen space.
        /// _positionEcran is already in scaled pixels, because it is subtracted after position has
        /// been multiplied by scale.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            // Example: position (100, 50), scale 2 and _positionEcran (40, 20) give the screen
            // point (2 * 100 - 40, 2 * 50 - 20) = (160, 80).
            vectorTest.X = position.X * scale - _positionEcran.X;
            vectorTest.Y = position.Y * scale - _positionEcran.Y;
            // The two states are distinct, so at most one of these checks applies. For any other
            // etat the rectangle keeps its last location, which is (0, 0) on the very first call.
            if (etat == EtatItem.Sol)
                sourceRectangle.Location = sourceSol;
            if (etat == EtatItem.SolSelec)
                sourceRectangle.Location = sourceSolSelec;
            // Only Arme items use the weapons sheet, and all armor and jewel types share the armor
            // sheet. That is why a weapon and a shield can have the same coordinates: Epee1 and
            // Bouclier1 are both at (0, 192).
            if (typeItem == TypeItem.Arme)
                spriteBatch.Draw(GestionnaireTexture.textureArmesSol, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
            else
                spriteBatch.Draw(GestionnaireTexture.textureArmuresSol, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
        }

        /// <summary>
        /// Maps each listed nomItem value to its own member name as text, with no reflection. A
        /// NomItem member without a case here returns Non défini.
        /// </summary>
        public override string ToString()
        {
            switch (nomItem)
            {
                case NomItem.Epee1: return "Epee1";
                case NomItem.Epee2: return "Epee2";
                case NomItem.Epee3: return "Epee3";
                case NomItem.Epee4: return "Epee4";
                case NomItem.Epee5: return "Epee5";
                case NomItem.Arc1: return "Arc1";
                case NomItem.Arc2: return "Arc2";
                case NomItem.Arc3: return "Arc3";
                case NomItem.Arc4: return "Arc4";
                case NomItem.Arc5: return "Arc5";
                case NomItem.Batton1: return "Batton1";
                case NomItem.Batton2: return "Batton2";
                case NomItem.Batton3: return "Batton3";
                case NomItem.Batton4: return "Batton4";
                case NomItem.Batton5: return "Batton5";
                case NomItem.Carquois: return "Carquois";
                case NomItem.Casque1: return "Casque1";
                case NomItem.Casque2: return "Casque2";
                case NomItem.Casque3: return "Casque3";
                case NomItem.Casque4: return "Casque4";
                case NomItem.Casque5: return "Casque5";
                case NomItem.Casque6: return "Casque6";
                case NomItem.Casque7: return "Casque7";
                case NomItem.Casque8: return "Casque8";
                case NomItem.Casque9: return "Casque9";
                case NomItem.Casque10: return "Casque10";
                case NomItem.Casque11: return "Casque11";
                case NomItem.Casque12: return "Casque12";
                case NomItem.Casque13: return "Casque13";
                case NomItem.Casque14: return "Casque14";
                case NomItem.Casque15: return "Casque15";
                case NomItem.Casque16: return "Casque16";
                case NomItem.Bouclier1: return "Bouclier1";
                case NomItem.Bouclier2: return "Bouclier2";
                case NomItem.Bouclier3: return "Bouclier3";
                case NomItem.Bouclier4: return "Bouclier4";
                case NomItem.Bouclier5: return "Bouclier5";
                case NomItem.Bouclier6: return "Bouclier6";
                case NomItem.Bouclier7: return "Bouclier7";
                case NomItem.Bouclier8: return "Bouclier8";
                case NomItem.Bouclier9: return "Bouclier9";
                case NomItem.Bouclier10: return "Bouclier10";
                case NomItem.ArmureTorse1: return "ArmureTorse1";
                case NomItem.ArmureTorse2: return "ArmureTorse2";
                case NomItem.ArmureTorse3: return "ArmureTorse3";
                case NomItem.ArmureTorse4: return "ArmureTorse4";
                case NomItem.ArmureTorse5: return "ArmureTorse5";
                case NomItem.ArmureTorse6: return "ArmureTorse6";
                case NomItem.ArmureTorse7: return "ArmureTorse7";
                case NomItem.ArmureTorse8: return "ArmureTorse8";
                case NomItem.ArmureTorse9: return "ArmureTorse9";
                case NomItem.ArmureTorse10: return "ArmureTorse10";
                case NomItem.Botte1: return "Botte1";
                case NomItem.Botte2: return "Botte2";
                case NomItem.Botte3: return "Botte3";
                case NomItem.Botte4: return "Botte4";
                case NomItem.Botte5: return "Botte5";
                case NomItem.Botte6: return "Botte6";
                case NomItem.Anneau1: return "Anneau1";
                case NomItem.Anneau2: return "Anneau2";
                case NomItem.Anneau3: return "Anneau3";
                case NomItem.Anneau4: return "Anneau4";
                case NomItem.Anneau5: return "Anneau5";
                case NomItem.Anneau6: return "Anneau6";
                case NomItem.Anneau7: return "Anneau7";
                case NomItem.Anneau8: return "Anneau8";
                case NomItem.Collier1: return "Collier1";
                case NomItem.Collier2: return "Collier2";
                case NomItem.Collier3: return "Collier3";
                // Reached by any value that has no case above, including integers cast to NomItem
                // that lie outside the enum.
                default: return "Non défini";
            }
        }

        /// <summary>
        /// Sets the sprite-sheet coordinates and both categories from nomItem. A value with no case
        /// matches nothing, so the item keeps the coordinates and types from its previous load,
        /// while its bonus list is still emptied.
        /// </summary>
        private void CreerItem()
        {
            // Runs before the switch, so the list is cleared for every name, whether it matches a
            // case or not.
            listBonus.Clear();

            switch (nomItem)
            {
                #region Armes

                #region Epee
                // Layout of the weapons ground sheet: each weapon family has one pair of rows. The
                // normal frame is on top and the highlighted frame sits 48 pixels lower (192 and
                // 240 here), and each member moves 64 pixels right per column.
                case NomItem.Epee1:
                    sourceSol.X = 0;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 160;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Eppee;

                    break;
                // Example: Epee2 is column 1, so its ground frames are at X = 1 * 64 = 64, with Y
                // 192 and 240. Its inventory icon is one 32-pixel step right of Epee1's, at 160 +
                // 32 = 192.
                case NomItem.Epee2:
                    sourceSol.X = 64;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Eppee;

                    break;
                case NomItem.Epee3:
                    sourceSol.X = 128;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 224;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Eppee;

                    break;
                case NomItem.Epee4:
                    sourceSol.X = 192;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 256;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Eppee;

                    break;
                // Last sword: column 4 gives X 256, and the inventory X reaches 160 + 4 * 32 =
                // 288, just before the bows start at 320.
                case NomItem.Epee5:
                    sourceSol.X = 256;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 288;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Eppee;

                    break;
                #endregion

                #region Arc
                // Bows use the next pair of rows, 288 and 336, with the same 64-pixel columns.
                // Their inventory icons continue along row 0 from X 320.
                case NomItem.Arc1:
                    sourceSol.X = 0;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 320;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Arc;

                    break;
                case NomItem.Arc2:
                    sourceSol.X = 64;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 352;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Arc;

                    break;
                case NomItem.Arc3:
                    sourceSol.X = 128;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 384;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Arc;

                    break;
                case NomItem.Arc4:
                    sourceSol.X = 192;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 416;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Arc;
                    break;
                // Column 4 gives X 256, and the inventory icon is at 320 + 4 * 32 = 448.
                case NomItem.Arc5:
                    sourceSol.X = 256;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 448;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Arc;
                    break;
                #endregion

                #region Batton
                // Staffs take the rows at 384 and 432. Their inventory icons move down to Y 64 and
                // reuse the X range 160 to 288 that the swords have at Y 0.
                case NomItem.Batton1:
                    sourceSol.X = 0;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 160;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Batton;
                    break;
                case NomItem.Batton2:
                    sourceSol.X = 64;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Batton;
                    break;
                case NomItem.Batton3:
                    sourceSol.X = 128;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 224;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Batton;
                    break;
                case NomItem.Batton4:
                    sourceSol.X = 192;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 256;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Batton;
                    break;
                case NomItem.Batton5:
                    sourceSol.X = 256;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 288;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Batton;
                    break;
                #endregion

                #region Carquois
                // The quiver sits in the bow rows at column 5 (X 320), and its inventory icon
                // follows Arc5 at X 480. It is an Arme, so Draw takes it from the weapons sheet.
                case NomItem.Carquois:
                    sourceSol.X = 320;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 480;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.Arme;
                    specificTypeItem = SpecificTypeItem.Carquois;
                    break;
                #endregion

                #endregion

                #region Armure

                #region Casque
                // Armor pieces draw from the armor ground sheet, so these coordinates can repeat
                // weapon ones without clashing. Helmets fill the row pairs 0/48 and 96/144, with
                // eight columns each from X 0 to 448.
                case NomItem.Casque1:
                    sourceSol.X = 0;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 0;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque2:
                    sourceSol.X = 64;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 32;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque3:
                    sourceSol.X = 128;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 64;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque4:
                    sourceSol.X = 192;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 96;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                // The Point assignments below repeat the X and Y values just set, so in either
                // form the frame is (256, 0), the highlight is (256, 48) and the inventory icon is
                // (128, 0).
                case NomItem.Casque5:
                    sourceSol.X = 256;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 128;
                    sourceInventaire.Y = 0;
                    sourceSol = new Point(256, 0);
                    sourceSolSelec = new Point(256, 48);
                    sourceInventaire = new Point(128, 0);
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque6:
                    sourceSol.X = 320;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 160;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                // Helmet inventory X does not follow one 32-step sequence. Casque1 to Casque6 use
                // 0 to 160, Casque7 and Casque8 use 384 and 416, Casque9 to Casque14 use 192 to
                // 352, and Casque15 and Casque16 use 448 and 480.
                case NomItem.Casque7:
                    sourceSol.X = 384;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 384;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 384;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque8:
                    sourceSol.X = 448;
                    sourceSol.Y = 0;
                    sourceSolSelec.X = 448;
                    sourceSolSelec.Y = 48;
                    sourceInventaire.X = 416;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;

                // The second pair of helmet rows starts here: Y 96 for the normal frame and Y 144
                // for the highlight, back at column X 0.
                case NomItem.Casque9:
                    sourceSol.X = 0;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque10:
                    sourceSol.X = 64;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 224;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque11:
                    sourceSol.X = 128;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 256;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque12:
                    sourceSol.X = 192;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 288;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque13:
                    sourceSol.X = 256;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 320;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque14:
                    sourceSol.X = 320;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 352;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque15:
                    sourceSol.X = 384;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 384;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 448;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                case NomItem.Casque16:
                    sourceSol.X = 448;
                    sourceSol.Y = 96;
                    sourceSolSelec.X = 448;
                    sourceSolSelec.Y = 144;
                    sourceInventaire.X = 480;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Casque;
                    break;
                #endregion

                #region Bouclier
                // Shields are ArmurePrincipale, while helmets and boots are ArmureSecondaire. A
                // shield's inventory X equals its ground X, so it moves 64 pixels per step rather
                // than 32.
                case NomItem.Bouclier1:
                    sourceSol.X = 0;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 0;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier2:
                    sourceSol.X = 64;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 64;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier3:
                    sourceSol.X = 128;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 128;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier4:
                    sourceSol.X = 192;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier5:
                    sourceSol.X = 256;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 256;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier6:
                    sourceSol.X = 320;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 320;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier7:
                    sourceSol.X = 384;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 384;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 384;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier8:
                    sourceSol.X = 448;
                    sourceSol.Y = 192;
                    sourceSolSelec.X = 448;
                    sourceSolSelec.Y = 240;
                    sourceInventaire.X = 448;
                    sourceInventaire.Y = 0;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;

                // The ninth and tenth shields wrap to the row pair 288/336 and to the inventory
                // row at Y 64.
                case NomItem.Bouclier9:
                    sourceSol.X = 0;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 0;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                case NomItem.Bouclier10:
                    sourceSol.X = 64;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 64;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.Bouclier;
                    break;
                #endregion

                #region ArmureTorse
                // Body armor continues the same row pair after Bouclier10, from column X 128 to
                // 448. Its inventory icons sit at Y 64 under the same X values.
                case NomItem.ArmureTorse1:
                    sourceSol.X = 128;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 128;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse2:
                    sourceSol.X = 192;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse3:
                    sourceSol.X = 256;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 256;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse4:
                    sourceSol.X = 320;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 320;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse5:
                    sourceSol.X = 384;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 384;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 384;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse6:
                    sourceSol.X = 448;
                    sourceSol.Y = 288;
                    sourceSolSelec.X = 448;
                    sourceSolSelec.Y = 336;
                    sourceInventaire.X = 448;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;

                // The remaining body armor moves to the row pair 576/624, below the rows used by
                // boots (384/432) and rings (480/528). Its inventory icons move to Y 128.
                case NomItem.ArmureTorse7:
                    sourceSol.X = 0;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 0;
                    sourceInventaire.Y = 128;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse8:
                    sourceSol.X = 64;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 64;
                    sourceInventaire.Y = 128;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse9:
                    sourceSol.X = 128;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 128;
                    sourceInventaire.Y = 128;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                case NomItem.ArmureTorse10:
                    sourceSol.X = 192;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 128;
                    typeItem = TypeItem.ArmurePrincipale;
                    specificTypeItem = SpecificTypeItem.ArmureTorse;
                    break;
                #endregion

                #region Botte
                // Boots are ArmureSecondaire and use the row pair 384/432. Their inventory icons
                // run along Y 32 from X 0 in 32-pixel steps, up to 160 for Botte6.
                case NomItem.Botte1:
                    sourceSol.X = 0;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 0;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Botte;
                    break;
                case NomItem.Botte2:
                    sourceSol.X = 64;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 32;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Botte;
                    break;
                case NomItem.Botte3:
                    sourceSol.X = 128;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 64;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Botte;
                    break;
                case NomItem.Botte4:
                    sourceSol.X = 192;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 96;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Botte;
                    break;
                case NomItem.Botte5:
                    sourceSol.X = 256;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 128;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Botte;
                    break;
                case NomItem.Botte6:
                    sourceSol.X = 320;
                    sourceSol.Y = 384;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 432;
                    sourceInventaire.X = 160;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.ArmureSecondaire;
                    specificTypeItem = SpecificTypeItem.Botte;
                    break;
                #endregion

                #endregion

                #region Bijoux
                #region Anneau
                // Rings are Bijoux, which Draw also takes from the armor sheet. They share the row
                // pair 480/528, and their inventory icons run along Y 32 from X 288 to 480.
                case NomItem.Anneau1:
                    sourceSol.X = 0;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 0;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 288;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                // Ground columns do not follow the enum order: Anneau2 uses X 192 while Anneau4
                // uses X 64, and Anneau6 and Anneau7 are likewise swapped at 384 and 320.
                case NomItem.Anneau2:
                    sourceSol.X = 192;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 192;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 320;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                case NomItem.Anneau3:
                    sourceSol.X = 128;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 128;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 352;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                case NomItem.Anneau4:
                    sourceSol.X = 64;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 64;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 384;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                case NomItem.Anneau5:
                    sourceSol.X = 256;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 416;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                case NomItem.Anneau6:
                    sourceSol.X = 384;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 384;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 448;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                case NomItem.Anneau7:
                    sourceSol.X = 320;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 480;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                // The inventory row at Y 32 ends at X 480 with Anneau7, so the icon for Anneau8 is
                // placed at (480, 64) instead.
                case NomItem.Anneau8:
                    sourceSol.X = 448;
                    sourceSol.Y = 480;
                    sourceSolSelec.X = 448;
                    sourceSolSelec.Y = 528;
                    sourceInventaire.X = 480;
                    sourceInventaire.Y = 64;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Anneau;
                    break;
                #endregion

                #region Collier
                // Necklaces share the row pair 576/624 with the last body armor, starting at
                // column X 256 just after ArmureTorse10 at 192. Their inventory icons sit on Y 32,
                // between the boots (up to 160) and the rings (from 288).
                case NomItem.Collier1:
                    sourceSol.X = 256;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 256;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 192;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Collier;
                    break;
                case NomItem.Collier2:
                    sourceSol.X = 320;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 320;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 224;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Collier;
                    break;
                // Last case in the switch: any NomItem value not listed above passes through
                // without a match and keeps the fields from the previous load.
                case NomItem.Collier3:
                    sourceSol.X = 384;
                    sourceSol.Y = 576;
                    sourceSolSelec.X = 384;
                    sourceSolSelec.Y = 624;
                    sourceInventaire.X = 256;
                    sourceInventaire.Y = 32;
                    typeItem = TypeItem.Bijoux;
                    specificTypeItem = SpecificTypeItem.Collier;
                    break;
                #endregion 
                #endregion
            }
        }
    }
}
