/*
 * Plays a directional elemental blast as a 20-frame sprite animation that goes through three
 * phases and then reports itself finished. The constructor fixes the sheet row from the element
 * type. Activer places the sprite, its rotation and its damage rectangles around the caster's
 * position for a facing direction. Update advances the shared frame index indexX and the phase
 * over time. DetectColisionDegat and Draw both read that same index, so damage pulses and the
 * drawn frame stay in step with the animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class Flame
    {
        /// <summary>
        /// When true, hits are tested against three stepped rectangles instead of one; only the
        /// diagonal directions set it.
        /// </summary>
        public bool doubleZone = false;
        /// <summary>
        /// Frames per second of the animation; Update turns it into a frame length in milliseconds,
        /// 40 giving 25 ms.
        /// </summary>
        public float framePerSecond = 40;
        private float frameRate = 0f;
        private float frameTimer = 0f;
        private Rectangle rectangleAffichage;
        private Rectangle rectangleDegat;
        private Rectangle rectangleDegat2;
        private Rectangle rectangleDegat3;
        /// <summary>
        /// Row comes from the element type, column from indexX × 96.
        /// </summary>
        private Rectangle sourceRectangle;
        public TypeFlame type;
        public EtatFlame etat;
        private int indexX;
        public EffetTemp effetTemp;
        public Point position;
        /// <summary>
        /// Angle in radians, pivoting around origin; Activer overwrites it for every direction
        /// except Aucune.
        /// </summary>
        private float rotation = MathHelper.ToRadians(270);
        private Vector2 origin;
        /// <summary>
        /// Set by Update once the Disparait phase has played through its 20 frames.
        /// </summary>
        public bool terminer;
        private Point p;

        public Flame(EffetTemp _effetTemp, TypeFlame _type)
        {
            effetTemp = _effetTemp;
            rectangleAffichage = new Rectangle(0, 0, 96, 128);
            sourceRectangle = new Rectangle(0, 0, 96, 128);
            rectangleDegat = new Rectangle();
            rectangleDegat2 = new Rectangle();
            rectangleDegat3 = new Rectangle();
            // Pivot near the bottom centre of a 96×128 frame, so the flame turns around its base
            // and extends away from it.
            origin = new Vector2(48, 120);
            terminer = false;

            etat = EtatFlame.Apparait;
            type = _type;
            // Each element has its own 128-pixel-high row in the sheets: Glace 0, Poison 128, Feux
            // 256, Vent 384.
            switch (type)
            {
                case TypeFlame.Feux:
                    sourceRectangle.Y = 256;
                    break;
                case TypeFlame.Poison:
                    sourceRectangle.Y = 128;
                    break;
                case TypeFlame.Vent:
                    sourceRectangle.Y = 384;
                    break;
                case TypeFlame.Glace:
                    sourceRectangle.Y = 0;
                    break;
            }
        }
        /// <summary>
        /// Resets the phase and finished flag but leaves indexX and frameTimer untouched. A flame
        /// reused after finishing starts at frame 0 only because Update zeroed indexX when the last
        /// phase ended.
        /// </summary>
        public void Activer(Vector2 _position, Direction _direction)
        {
            terminer = false;
            etat = EtatFlame.Apparait;
            switch (_direction)
            {
                // In the four straight directions, only rectangleDegat is set; rectangleDegat2 and
                // rectangleDegat3 keep earlier values but are ignored because doubleZone is false.
                case Direction.Nord:
                    position.X = (int)_position.X + 29;
                    position.Y = (int)_position.Y - 96;
                    rectangleDegat.Width = 58;
                    rectangleDegat.Height = 108;
                    rectangleDegat.X = (int)_position.X + 50;
                    rectangleDegat.Y = (int)_position.Y - 86;
                    doubleZone = false;
                    rotation = 0;
                    break;
                case Direction.Sud:
                    position.X = (int)_position.X + 36;
                    position.Y = (int)_position.Y - 6;
                    rectangleDegat.Width = 58;
                    rectangleDegat.Height = 108;
                    rectangleDegat.X = (int)_position.X + 55;
                    rectangleDegat.Y = (int)_position.Y + 119;
                    doubleZone = false;
                    rotation = MathHelper.ToRadians(180);
                    break;
                case Direction.Est:
                    position.X = (int)_position.X + 99;
                    position.Y = (int)_position.Y - 41;
                    rectangleDegat.Width = 108;
                    rectangleDegat.Height = 58;
                    rectangleDegat.X = (int)_position.X + 145;
                    rectangleDegat.Y = (int)_position.Y + 53;
                    doubleZone = false;
                    rotation = MathHelper.ToRadians(90);
                    break;
                case Direction.Ouest:
                    position.X = (int)_position.X - 34;
                    position.Y = (int)_position.Y - 46;
                    rectangleDegat.Width = 108;
                    rectangleDegat.Height = 58;
                    rectangleDegat.X = (int)_position.X - 80;
                    rectangleDegat.Y = (int)_position.Y + 40;
                    doubleZone = false;
                    rotation = MathHelper.ToRadians(270);
                    break;
                // Diagonals use three rectangles that step outward and shrink. With _position
                // (100, 200) they are (224, 191, 38×70), (262, 169, 29×72) and (290, 160, 22×32),
                // climbing to the right.
                case Direction.NordEst:
                    position.X = (int)_position.X + 77;
                    position.Y = (int)_position.Y - 75;
                    rectangleDegat.Width = 38;
                    rectangleDegat.Height = 70;
                    rectangleDegat.X = (int)_position.X + 124;
                    rectangleDegat.Y = (int)_position.Y - 9;
                    rectangleDegat2.Width = 29;
                    rectangleDegat2.Height = 72;
                    rectangleDegat2.X = (int)_position.X + 162;
                    rectangleDegat2.Y = (int)_position.Y - 31;
                    rectangleDegat3.Width = 22;
                    rectangleDegat3.Height = 32;
                    rectangleDegat3.X = (int)_position.X + 190;
                    rectangleDegat3.Y = (int)_position.Y - 40;
                    doubleZone = true;
                    rotation = MathHelper.ToRadians(45);
                    break;
                case Direction.NordOuest:

                    position.X = (int)_position.X - 12;
                    position.Y = (int)_position.Y - 75;
                    rectangleDegat.Width = 38;
                    rectangleDegat.Height = 70;
                    rectangleDegat.X = (int)_position.X - 3;
                    rectangleDegat.Y = (int)_position.Y - 9;
                    rectangleDegat2.Width = 29;
                    rectangleDegat2.Height = 72;
                    rectangleDegat2.X = (int)_position.X - 32;
                    rectangleDegat2.Y = (int)_position.Y - 31;
                    rectangleDegat3.Width = 22;
                    rectangleDegat3.Height = 32;
                    rectangleDegat3.X = (int)_position.X - 54;
                    rectangleDegat3.Y = (int)_position.Y - 40;
                    doubleZone = true;
                    rotation = MathHelper.ToRadians(315);
                    break;
                case Direction.SudOuest:

                    position.X = (int)_position.X - 12;
                    position.Y = (int)_position.Y - 14;
                    rectangleDegat.Width = 38;
                    rectangleDegat.Height = 70;
                    rectangleDegat.X = (int)_position.X - 3;
                    rectangleDegat.Y = (int)_position.Y + 95;
                    rectangleDegat2.Width = 29;
                    rectangleDegat2.Height = 72;
                    rectangleDegat2.X = (int)_position.X - 32;
                    rectangleDegat2.Y = (int)_position.Y + 117;
                    rectangleDegat3.Width = 22;
                    rectangleDegat3.Height = 32;
                    rectangleDegat3.X = (int)_position.X - 54;
                    rectangleDegat3.Y = (int)_position.Y + 156;
                    doubleZone = true;
                    rotation = MathHelper.ToRadians(222);
                    break;
                case Direction.SudEst:

                    position.X = (int)_position.X + 77;
                    position.Y = (int)_position.Y - 14;
                    rectangleDegat.Width = 38;
                    rectangleDegat.Height = 70;
                    rectangleDegat.X = (int)_position.X + 124;
                    rectangleDegat.Y = (int)_position.Y + 95;
                    rectangleDegat2.Width = 29;
                    rectangleDegat2.Height = 72;
                    rectangleDegat2.X = (int)_position.X + 162;
                    rectangleDegat2.Y = (int)_position.Y + 117;
                    rectangleDegat3.Width = 22;
                    rectangleDegat3.Height = 32;
                    rectangleDegat3.X = (int)_position.X + 190;
                    rectangleDegat3.Y = (int)_position.Y + 156;
                    doubleZone = true;
                    rotation = MathHelper.ToRadians(132);
                    break;
                // Aucune changes nothing, so position, rectangles, rotation and doubleZone stay as
                // the previous activation left them.
                case Direction.Aucune:

                    break;
            }
        }
        public void Update(GameTime gameTime)
        {
            // Recomputed every call, so a change to framePerSecond applies from the next update.
            frameRate = 1000 / framePerSecond;
            // Adds only the whole-millisecond component of the elapsed time.
            frameTimer += gameTime.ElapsedGameTime.Milliseconds;
            // At 40 fps (25 ms) and about 16 ms per tick, the timer reaches 32 on the second tick
            // and the frame advances. The reset to 0 drops the extra 7 ms, so frames advance every
            // second tick rather than every 25 ms.
            if (frameTimer > frameRate)
            {
                indexX++;
                // After 20 frames (0 to 19) the phase moves on: Apparait, then Brule, then
                // Disparait. The end of Disparait sets terminer while the phase stays Disparait.
                if (indexX >= 20)
                {
                    switch (etat)
                    {
                        case EtatFlame.Apparait:
                            etat = EtatFlame.Brule;
                            break;
                        case EtatFlame.Brule:
                            etat = EtatFlame.Disparait;
                            break;
                        case EtatFlame.Disparait:
                            terminer = true;
                            break;
                    }
                    indexX = 0;
                }
                frameTimer = 0;
            }
        }
        /// <summary>
        /// Reports a hit only on even frames, so damage lands on every other animation frame in
        /// every phase, including appearing and disappearing.
        /// </summary>
        public bool DetectColisionDegat(Rectangle _rectangle)
        {
            if (indexX % 2 != 0)
            {
                return false;
            }
            // The else-if chain amounts to a hit if any of the three rectangles overlaps the
            // target.
            if (doubleZone == true)
            {
                if (rectangleDegat.Intersects(_rectangle) == true)
                {
                    return true;
                }
                else if (rectangleDegat2.Intersects(_rectangle) == true)
                {
                    return true;
                }
                else if (rectangleDegat3.Intersects(_rectangle) == true)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (rectangleDegat.Intersects(_rectangle) == true)
                    return true;
                return false;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionEcran)
        {
            // SpriteBatch places the origin at the destination point, so adding origin back puts
            // the frame's unrotated top-left at position, offset by the screen position.
            p.X = position.X + (int)origin.X - _positionEcran.X;
            p.Y = position.Y + (int)origin.Y - _positionEcran.Y;
            rectangleAffichage.Location = p;
            // Column of the current frame; frame 19 starts at 1824 pixels.
            sourceRectangle.X = indexX * 96;
            // All three phases share the row chosen in the constructor and differ only in the
            // sheet used. Each is drawn 85 % opaque at depth 0.0001, unscaled, because the
            // destination matches the 96×128 source.
            switch (etat)
            {
                case EtatFlame.Apparait:
                    spriteBatch.Draw(GestionnaireTexture.SheetFlameApear, rectangleAffichage, sourceRectangle, Color.White * 0.85f,
                        rotation,
                        origin, SpriteEffects.None,
                        0.0001f);
                    break;
                case EtatFlame.Brule:
                    spriteBatch.Draw(GestionnaireTexture.SheetFlameBurn, rectangleAffichage, sourceRectangle, Color.White * 0.85f,
                        rotation,
                       origin, SpriteEffects.None,
                        0.0001f);
                    break;
                case EtatFlame.Disparait:
                    spriteBatch.Draw(GestionnaireTexture.SheetFlameDisapear, rectangleAffichage, sourceRectangle, Color.White * 0.85f,
                        rotation,
                        origin, SpriteEffects.None,
                        0.0001f);
                    break;
            }
        }
    }
}
