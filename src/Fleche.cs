/*
 * Pooled arrow projectile. A Load overload arms it from a compass direction, a free angle or one
 * of the finer DirectionFleche steps, setting the travel angle, the hit box offset and the sprite
 * sheet row. Update then moves it speed pixels per call along that angle and drags both rectangles
 * with it. Draw reads the same state to pick either a sheet frame or the rotated single texture.
 * Dispose marks it free and clears per-shot state, and Load must come before Update and Draw,
 * because until then angle, offsets and tint hold default or leftover values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class Fleche
    {
        public float Vitesse;
        public bool Persante = true;
        /// <summary>
        /// Top-left of the 32x64 frame in world pixels; Update and both Draw paths start from it.
        /// </summary>
        public Vector2 position;
        public Direction direction;
        /// <summary>
        /// Full 32x64 frame bounds; only X and Y follow position, and the size is fixed in the
        /// constructor.
        /// </summary>
        public Rectangle rectangle;
        /// <summary>
        /// Per-update displacement, rebuilt from angle and speed on each Update call.
        /// </summary>
        private Vector2 directionDeplacement;
        private Rectangle rectangleAffichage;
        public int nbDegatsNormaux, nbDegatsMagique;
        /// <summary>
        /// Allocated once and refilled by Load, so it is never null; haveEffetTemp tells whether
        /// the current shot carries an effect.
        /// </summary>
        public EffetTemp effetTemp;
        public Color teinte;
        /// <summary>
        /// 20x20 damage box, placed on each Update at position plus positionRectangleDegat, a
        /// per-direction offset inside the frame, so it covers only part of the sprite.
        /// </summary>
        public Rectangle rectangleDegat;
        /// <summary>
        /// Owned by this arrow; Load copies only nbDegatNormaux and isHeadShot into it, so later
        /// changes to those fields on the caller's Degat do not reach a fired arrow.
        /// </summary>
        public Degat degat;
        private float ettageAffichage;
        private Rectangle sourceRectangle;
        /// <summary>
        /// Cleared only by Dispose, never by Load, so an arrow has to be disposed before reuse for
        /// it to start with an empty list.
        /// </summary>
        public List<Monstre> listMonstreDejaToucher;
        public int nbPersante;
        /// <summary>
        /// Row of the sprite sheet; each row is 64 pixels tall, so sourceRectangle.Y is the row
        /// times 64.
        /// </summary>
        private int indexSourceY;
        private Point positionRectangleDegat;
        public PlayerIndex playerIndex;
        /// <summary>
        /// Rotation in degrees for the angled draw path: the caller's angle after negative
        /// wrapping, before the 90-degree shift applied to angle.
        /// </summary>
        private float angleAffichage;
        private Vector2 vectorTest;
        /// <summary>
        /// Travel direction in degrees, with 0 toward +X and 90 toward +Y; Update turns it into a
        /// step vector.
        /// </summary>
        private float angle = 0f;
        /// <summary>
        /// Chooses the Draw path: false uses a sheet frame, true rotates the single arrow texture.
        /// </summary>
        private bool haveAngle;
        /// <summary>
        /// Pixels moved per Update call.
        /// </summary>
        private float speed = 8;
        public bool haveEffetTemp = false;
        private Point p = new Point();
        /// <summary>
        /// Rotation pivot, in texture pixels, for the angled draw path.
        /// </summary>
        Vector2 origine = new Vector2(15, 26);
        /// <summary>
        /// Pool flag, set by every Load overload and cleared by Dispose.
        /// </summary>
        private bool inUse;

        /// <summary>
        /// Builds the reusable per-arrow objects once so each Load can refill them without
        /// allocating.
        /// </summary>
        public Fleche()
        {
            // Runs before the sizes below are set, since it replaces both rectangles with empty
            // ones and would zero any width set earlier.
            ChargerFleche();
            effetTemp = new EffetTemp();
            rectangleDegat = new Rectangle(0, 0, 20, 20);

            // Source frame is 32x64 at column 0; Load only moves its Y to the chosen row.
            sourceRectangle = new Rectangle(0, 0, 32, 64);
            rectangle.Width = 32;
            rectangle.Height = 64;
            rectangleAffichage.Width = 32;
            rectangleAffichage.Height = 64;
            inUse = false;
            listMonstreDejaToucher = new List<Monstre>();
            degat = new Degat();

        }

        private void ChargerFleche()
        {
            rectangleAffichage = new Rectangle();
            rectangle = new Rectangle();

        }

        /// <summary>
        /// Advances one step along angle and repositions both rectangles. Example: angle 45 gives
        /// cos and sin of about 0.707, so position moves about 5.66 pixels on each axis.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
            directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));

            position.X += directionDeplacement.X;
            position.Y += directionDeplacement.Y;
            // Rectangles take the truncated position, so fractional motion accumulates in position
            // and only whole pixels reach the rectangles.
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            rectangleDegat.X = (int)position.X + positionRectangleDegat.X;
            rectangleDegat.Y = (int)position.Y + positionRectangleDegat.Y;

            // Depth falls as Y grows: Y = 100 gives 0.9999 - 124 * 0.0001 = 0.9875. It stays
            // within 0 to 1 only for Y from -25 to 9975.
            ettageAffichage = 0.9999f - ((position.Y + 24) * 0.0001f);
        }

        /// <summary>
        /// Converts world position to screen by scaling it and subtracting _positionEcran, which is
        /// therefore in scaled pixels.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            if (!haveAngle)
            {
                vectorTest.X = position.X * scale - _positionEcran.X;
                vectorTest.Y = position.Y * scale - _positionEcran.Y;
                spriteBatch.Draw(GestionnaireTexture.SheetFleche, vectorTest,
                            sourceRectangle, teinte, MathHelper.ToRadians(0), Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
            }
            else
            {
                // Adds origine before scaling because rotation happens around the origin; drawing
                // with origin o at p + o puts the unrotated texture's top-left at p, matching the
                // sheet path.
                vectorTest.X = (position.X + origine.X) * scale - _positionEcran.X;
                vectorTest.Y = (position.Y + origine.Y) * scale - _positionEcran.Y;
                // Passes a null source rectangle, so the whole texture is drawn and
                // sourceRectangle plays no part here.
                spriteBatch.Draw(GestionnaireTexture.Fleche, vectorTest,
                          null, teinte, MathHelper.ToRadians(angleAffichage), origine, scale, SpriteEffects.None, ettageAffichage);
            }
        }

        /// <summary>
        /// Arms the arrow for one of eight compass directions using pre-drawn sheet rows. The Degat
        /// and EffetTemp arguments are copied field by field, not kept.
        /// </summary>
        public void Load(Vector2 _position, Direction _direction, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            playerIndex = _playerIndex;
            haveAngle = false;
            inUse = true;
            position = _position;
            direction = _direction;
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            degat.nbDegatNormaux = _degat.nbDegatNormaux;
            degat.isHeadShot = _degat.isHeadShot;
            nbPersante = _nbPersante;
            // With a null effect the effetTemp object keeps its last values, so readers have to
            // check haveEffetTemp first.
            if (_effetTemp != null)
            {
                haveEffetTemp = true;
                effetTemp.Load(_effetTemp.type, _effetTemp.TempEffet, _effetTemp.IntervalEffet, _effetTemp.Valeur);
            }
            else
                haveEffetTemp = false;
            teinte = _teinte;

            direction = _direction;
            // Each case sets the travel angle, the hit box point inside the 32x64 frame and the
            // sheet row; the rows match the same directions in the DirectionFleche overload, e.g.
            // NordEst uses row 5 like NordEst3.
            switch (direction)
            {

                case Direction.Nord:
                    angle = 270;
                    positionRectangleDegat.X = 14;
                    positionRectangleDegat.Y = 6;
                    indexSourceY = 1;
                    break;
                case Direction.Sud:
                    angle = 90;
                    positionRectangleDegat.X = 14;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 16;
                    break;
                case Direction.Est:
                    angle = 0;
                    positionRectangleDegat.X = 26;
                    positionRectangleDegat.Y = 14;

                    indexSourceY = 0;
                    break;
                case Direction.Ouest:
                    angle = 180;
                    positionRectangleDegat.X = 1;
                    positionRectangleDegat.Y = 14;

                    indexSourceY = 31;
                    break;
                case Direction.NordEst:
                    angle = 315;
                    positionRectangleDegat.X = 21;
                    positionRectangleDegat.Y = 8;

                    indexSourceY = 5;
                    break;
                case Direction.NordOuest:
                    angle = 225;
                    positionRectangleDegat.X = 6;
                    positionRectangleDegat.Y = 8;

                    indexSourceY = 12;
                    break;
                case Direction.SudOuest:
                    angle = 135;
                    positionRectangleDegat.X = 10;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 28;
                    break;
                case Direction.SudEst:
                    angle = 45;
                    positionRectangleDegat.X = 20;
                    positionRectangleDegat.Y = 21;

                    indexSourceY = 21;
                    break;

            }
            // Example: Ouest is row 31, so the frame starts at Y = 1984.
            sourceRectangle.Y = indexSourceY * 64;
            // Moves the box 8 pixels up and left of the listed point; for Est, (26, 14) becomes
            // (18, 6), so the box covers x 18 to 38 and y 6 to 26 from position.
            positionRectangleDegat.X -= 8;
            positionRectangleDegat.Y -= 8;
        }

        /// <summary>
        /// Arms the arrow for a free angle, drawn by rotating the single texture. Only negative
        /// inputs are wrapped; values of 360 or more pass through unchanged.
        /// </summary>
        public void Load(Vector2 _position, float _angle, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            haveAngle = true;
            angle = _angle;
            // 180 + (180 - |angle|) is 360 - |angle|, mapping a negative angle into range: -30
            // becomes 330.
            if (angle < 0)
            {
                angle = 180 + (180 - Math.Abs(angle));
            }
            angleAffichage = angle;
            // Travel angle is 90 degrees less than the display angle, so display 0 travels at 270
            // (toward -Y) and display 90 travels at 0 (toward +X).
            angle -= 90;
            if (angle < 0)
            {
                angle = 180 + (180 - Math.Abs(angle));
            }
            playerIndex = _playerIndex;
            // Shifts the start point by (32, 20) from the given position.
            position.X = _position.X + 32;
            position.Y = _position.Y + 20;
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            inUse = true;
            nbPersante = _nbPersante;
            degat.nbDegatNormaux = _degat.nbDegatNormaux;
            degat.isHeadShot = _degat.isHeadShot;
            if (_effetTemp != null)
            {
                haveEffetTemp = true;
                effetTemp.Load(_effetTemp.type, _effetTemp.TempEffet, _effetTemp.IntervalEffet, _effetTemp.Valeur);
            }
            else
                haveEffetTemp = false;
            teinte = _teinte;

            // Only the sheet draw path reads this; the angled path passes no source rectangle.
            sourceRectangle.Y = 0;

            // Picks the hit box offset by quadrant of the travel angle, then slides it by a
            // fraction of angle % 90. Example: 300 takes the first branch, 300 % 90 = 30, so the
            // offset is (5 + 3, 6 + 3) = (8, 9). Unlike the other overloads, no 8-pixel shift
            // follows.
            if (angle >= 270)
            {
                positionRectangleDegat.X = 5;
                positionRectangleDegat.Y = 6;
                positionRectangleDegat.X += (int)(angle % 90 * 0.1f);
                positionRectangleDegat.Y += (int)(angle % 90 * 0.1f);
            }
            else
                if (angle >= 180)
            {
                positionRectangleDegat.X = -10;
                positionRectangleDegat.Y = 14;
                positionRectangleDegat.X += (int)(angle % 90 * 0.2f);
                positionRectangleDegat.Y -= (int)(angle % 90 * 0.1f);
            }
            else
                    if (angle >= 90)
            {
                positionRectangleDegat.X = 4;
                positionRectangleDegat.Y = 22;
                positionRectangleDegat.X -= (int)(angle % 90 * 0.1f);
                positionRectangleDegat.Y -= (int)(angle % 90 * 0.1f);
            }
            else
            {
                positionRectangleDegat.X = 26;
                positionRectangleDegat.Y = 18;
                positionRectangleDegat.X -= (int)(angle % 90 * 0.15f);
                positionRectangleDegat.Y += (int)(angle % 90 * 0.2f);
            }
        }

        /// <summary>
        /// Arms the arrow for one of the finer DirectionFleche steps or the four axes, each with
        /// its own sheet row and hit box point.
        /// </summary>
        public void Load(Vector2 _position, DirectionFleche _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            playerIndex = _playerIndex;
            haveAngle = false;
            position = _position;
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            inUse = true;
            nbPersante = _nbPersante;

            // Aucune sets nothing, so angle, offset and row stay as the previous Load left them
            // before the shared adjustments below.
            switch (_directionFleche)
            {

                case DirectionFleche.Nord:
                    angle = 270;
                    positionRectangleDegat.X = 14;
                    positionRectangleDegat.Y = 6;

                    indexSourceY = 1;
                    break;
                case DirectionFleche.Sud:
                    angle = 90;
                    positionRectangleDegat.X = 14;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 16;
                    break;
                case DirectionFleche.Est:
                    angle = 0;
                    positionRectangleDegat.X = 26;
                    positionRectangleDegat.Y = 14;

                    indexSourceY = 0;
                    break;
                case DirectionFleche.Ouest:
                    angle = 180;
                    positionRectangleDegat.X = 1;
                    positionRectangleDegat.Y = 14;

                    indexSourceY = 31;
                    break;
                // NordEst0 to NordEst6 go from north toward east in roughly 11.25-degree steps, on
                // rows 2 to 8.
                case DirectionFleche.NordEst0:
                    angle = 281.25f;
                    positionRectangleDegat.X = 15;
                    positionRectangleDegat.Y = 6;

                    indexSourceY = 2;
                    break;
                case DirectionFleche.NordEst1:
                    angle = 292.5f;
                    positionRectangleDegat.X = 17;
                    positionRectangleDegat.Y = 6;

                    indexSourceY = 3;
                    break;
                case DirectionFleche.NordEst2:
                    angle = 303.75f;
                    positionRectangleDegat.X = 19;
                    positionRectangleDegat.Y = 7;

                    indexSourceY = 4;
                    break;
                case DirectionFleche.NordEst3:
                    angle = 315;
                    positionRectangleDegat.X = 21;
                    positionRectangleDegat.Y = 8;

                    indexSourceY = 5;
                    break;
                case DirectionFleche.NordEst4:
                    angle = 326.75f;
                    positionRectangleDegat.X = 23;
                    positionRectangleDegat.Y = 10;

                    indexSourceY = 6;
                    break;
                case DirectionFleche.NordEst5:
                    angle = 337.5f;
                    positionRectangleDegat.X = 25;
                    positionRectangleDegat.Y = 5;

                    indexSourceY = 7;
                    break;
                case DirectionFleche.NordEst6:
                    angle = 348.75f;
                    positionRectangleDegat.X = 26;
                    positionRectangleDegat.Y = 12;

                    indexSourceY = 8;
                    break;
                // NordOuest0 to NordOuest6 go from 258.75 down to 191.25 degrees, on rows 9 to 15.
                case DirectionFleche.NordOuest0:
                    angle = 258.75f;
                    positionRectangleDegat.X = 13;
                    positionRectangleDegat.Y = 6;

                    indexSourceY = 9;
                    break;
                case DirectionFleche.NordOuest1:
                    angle = 247.5f;
                    positionRectangleDegat.X = 11;
                    positionRectangleDegat.Y = 6;

                    indexSourceY = 10;
                    break;
                case DirectionFleche.NordOuest2:
                    angle = 236.25f;
                    positionRectangleDegat.X = 9;
                    positionRectangleDegat.Y = 7;

                    indexSourceY = 11;
                    break;
                case DirectionFleche.NordOuest3:
                    angle = 225;
                    positionRectangleDegat.X = 6;
                    positionRectangleDegat.Y = 8;

                    indexSourceY = 12;
                    break;
                case DirectionFleche.NordOuest4:
                    angle = 213.75f;
                    positionRectangleDegat.X = 4;
                    positionRectangleDegat.Y = 9;

                    indexSourceY = 13;
                    break;
                case DirectionFleche.NordOuest5:
                    angle = 202.5f;
                    positionRectangleDegat.X = 3;
                    positionRectangleDegat.Y = 11;

                    indexSourceY = 14;
                    break;
                case DirectionFleche.NordOuest6:
                    angle = 191.25f;
                    positionRectangleDegat.X = 2;
                    positionRectangleDegat.Y = 13;

                    indexSourceY = 15;
                    break;
                // SudOuest0 to SudOuest6 go from 168.75 down to 101.25 degrees, on rows 25 to 30;
                // SudOuest4 and SudOuest5 share row 29 and the same hit box point.
                case DirectionFleche.SudOuest0:
                    angle = 168.75f;
                    positionRectangleDegat.X = 1;
                    positionRectangleDegat.Y = 16;

                    indexSourceY = 25;
                    break;
                case DirectionFleche.SudOuest1:
                    angle = 157.5f;
                    positionRectangleDegat.X = 1;
                    positionRectangleDegat.Y = 18;

                    indexSourceY = 26;
                    break;
                case DirectionFleche.SudOuest2:
                    angle = 146.25f;
                    positionRectangleDegat.X = 4;
                    positionRectangleDegat.Y = 16;

                    indexSourceY = 27;
                    break;
                case DirectionFleche.SudOuest3:
                    angle = 135;
                    positionRectangleDegat.X = 5;
                    positionRectangleDegat.Y = 20;

                    indexSourceY = 28;
                    break;
                case DirectionFleche.SudOuest4:
                    angle = 123.75f;
                    positionRectangleDegat.X = 10;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 29;
                    break;
                case DirectionFleche.SudOuest5:
                    angle = 112.5f;
                    positionRectangleDegat.X = 10;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 29;
                    break;
                case DirectionFleche.SudOuest6:
                    angle = 101.25f;
                    positionRectangleDegat.X = 12;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 30;
                    break;
                // SudEst0 to SudEst6 go from 11.25 up to 78.75 degrees, on rows 18 to 23; SudEst5
                // and SudEst6 share row 23.
                case DirectionFleche.SudEst0:
                    angle = 11.25f;
                    positionRectangleDegat.X = 26;
                    positionRectangleDegat.Y = 16;

                    indexSourceY = 18;
                    break;
                case DirectionFleche.SudEst1:
                    angle = 22.5f;
                    positionRectangleDegat.X = 25;
                    positionRectangleDegat.Y = 18;

                    indexSourceY = 19;
                    break;
                case DirectionFleche.SudEst2:
                    angle = 33.75f;
                    positionRectangleDegat.X = 23;
                    positionRectangleDegat.Y = 19;

                    indexSourceY = 20;
                    break;
                case DirectionFleche.SudEst3:
                    angle = 45;
                    positionRectangleDegat.X = 22;
                    positionRectangleDegat.Y = 20;

                    indexSourceY = 21;
                    break;
                case DirectionFleche.SudEst4:
                    angle = 56.25f;
                    positionRectangleDegat.X = 20;
                    positionRectangleDegat.Y = 21;

                    indexSourceY = 22;
                    break;
                case DirectionFleche.SudEst5:
                    angle = 67.5f;
                    positionRectangleDegat.X = 18;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 23;
                    break;
                case DirectionFleche.SudEst6:
                    angle = 78.75f;
                    positionRectangleDegat.X = 16;
                    positionRectangleDegat.Y = 22;

                    indexSourceY = 23;
                    break;
                case DirectionFleche.Aucune:
                    break;

            }
            // Same 8-pixel shift as the compass overload, applied after the switch.
            positionRectangleDegat.X -= 8;
            positionRectangleDegat.Y -= 8;

            degat.nbDegatNormaux = _degat.nbDegatNormaux;
            degat.isHeadShot = _degat.isHeadShot;
            if (_effetTemp != null)
            {
                haveEffetTemp = true;
                effetTemp.Load(_effetTemp.type, _effetTemp.TempEffet, _effetTemp.IntervalEffet, _effetTemp.Valeur);
            }
            else
                haveEffetTemp = false;
            teinte = _teinte;

            sourceRectangle.Y = indexSourceY * 64;
        }

        /// <summary>
        /// Returns the arrow to the pool. Position, angle and tint are left as they are because
        /// every Load overwrites them; the hit list is cleared here since Load never clears it.
        /// </summary>
        public void Dispose()
        {
            inUse = false;
            degat.nbDegatNormaux = 0;
            haveEffetTemp = false;
            listMonstreDejaToucher.Clear();
        }

        /// <summary>
        /// Setting this changes only the flag and skips the resets Dispose performs.
        /// </summary>
        public bool InUse
        {
            get
            {
                return inUse;
            }
            set
            {
                inUse = value;
            }
        }
    }
}
