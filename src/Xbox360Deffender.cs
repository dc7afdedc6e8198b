/*
 * Runs three pieces of game logic. The first is a pooled projectile that flies in one of eight
 * directions, loops a 16-frame animation on a millisecond timer and can turn into a 128-pixel
 * explosion that raises a damage flag partway through and then frees itself. The second is a
 * target detector that moves one 30x30 rectangle to per-direction offsets around a character's
 * position and tests it against another rectangle. The third is a wave controller that counts down
 * between waves, releases one monster per second from the current wave's list into the active
 * crystal zone, and restarts the countdown once deaths match the wave's size. The controller
 * shares state with the static `Monde`, `Utils`, `GestionaireSound` and `GestionnaireTexture`
 * members. It expects `waitTime` and the wave lists to be filled before `Update` runs.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Xbox360Deffender
{
    /// <summary>
    /// A reusable projectile: `InUse` marks it taken, `Load` re-initialises every per-shot field,
    /// and `Dispose` restores the flying sizes so the same instance can be loaded again.
    /// </summary>
    public class RocheFeux
    {
        /// <summary>
        /// World coordinates of the sprite's top-left corner; `Draw` multiplies by the scale and
        /// subtracts the screen origin to get the on-screen point.
        /// </summary>
        public Vector2 position;
        public Direction direction;
        /// <summary>
        /// Per-update displacement, recomputed from `speed` and `angle` on every flying `Update`.
        /// </summary>
        Vector2 directionDeplacement;
        /// <summary>
        /// Kept in step with the sprite size: 64 square while flying and 128 square after
        /// `Explose`.
        /// </summary>
        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;
        /// <summary>
        /// Hit box. It is 36 square and offset by (8,7) from `position` while flying, then becomes
        /// 128 square at the explosion's corner.
        /// </summary>
        public Rectangle rectangleDegat;
        public Degat degat;
        public TypeRoche type;
        /// <summary>
        /// Current animation column. `Draw` multiplies it by 64 for the flying sheet or by 128 for
        /// the explosion sheet to get the source X.
        /// </summary>
        int indexX;
        /// <summary>
        /// Layer depth passed to `SpriteBatch.Draw`. It is derived from Y while flying and is 0
        /// during the explosion.
        /// </summary>
        float ettageAffichage;

        /// <summary>
        /// Pixels moved per `Update` call; the movement is not scaled by elapsed time.
        /// </summary>
        public float speed = 5;
        public bool Persante = false;
        float angle = 0;
        public bool exploding;
        public Degat degatExplosif;
        public bool faitDegatExplosion;

        /// <summary>
        /// Animation speed in frames per second; 40 gives 1000 / 40 = 25 ms per frame.
        /// </summary>
        public float framePerSecond = 40f;
        /// <summary>
        /// Milliseconds per animation frame, computed from `framePerSecond` at the start of each
        /// `Update`.
        /// </summary>
        float frameRate = 0; 
        float frameTimer = 0f; 
        /// <summary>
        /// Screen position recomputed on each `Draw` call.
        /// </summary>
        Vector2 vectorTest;

        bool inUse; 
        public bool InUse 
        { 
            get { return inUse; }
            set { inUse = value; }
        }
        /// <summary>
        /// The two `Degat` objects are created once here. `Load` later copies values into them, so
        /// they stay owned by this instance and not by the caller.
        /// </summary>
        public RocheFeux()
        {
            inUse = false;
            rectangleAffichage = new Rectangle(0, 0, 64, 64);
            rectangleDegat = new Rectangle(0, 0, 36, 36);
            sourceRectangle = new Rectangle(0, 0, 64, 64);
            degat = new Degat();
            degatExplosif = new Degat();
        }

        /// <summary>
        /// Advances the animation on a timer and, unless exploding, moves the projectile along its
        /// angle and keeps its hit box and depth in step.
        /// </summary>
        public void Update(GameTime gameTime)
        {
             frameRate = 1000 / framePerSecond;
             // Only the `Milliseconds` part of the elapsed time is added. For example, at 60
             // updates per second that is about 16 per call, so the timer reaches 32 > 25 on the
             // second call and the frame advances every other update.
             frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;
             // The test is strictly greater, and the timer is reset to zero afterwards, so any
             // leftover time past the threshold is dropped and does not carry into the next frame.
             if (frameTimer > frameRate)
             {
                 indexX++;

                 if (exploding)
                 {
                     // Explosion frames run 0 to 19. Reaching 15 sets `faitDegatExplosion`, which
                     // is cleared only by `Load`. Passing 19 calls `Dispose`, which frees the
                     // instance and sets the frame back to 0.
                     if (indexX == 15)
                         faitDegatExplosion = true;
                    
                     else if (indexX > 19)
                         Dispose();
                        

                 }
                 else
                 {
                     // The flying animation loops over 16 columns, 0 to 15, and wraps back to 0.
                     if (indexX > 15)
                         indexX = 0;
                 }


                 frameTimer = 0f;
             }

            // Once exploding, the position and hit box stay where `Explose` put them.
            if (!exploding)
            {
                // The angle is in degrees with screen Y pointing down. For example, 315° at speed
                // 5 gives X = 5·cos = +3.54 and Y = 5·sin = −3.54, a move up and to the right.
                directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));

                position.X += directionDeplacement.X;
                position.Y += directionDeplacement.Y;

                // Depth falls as Y grows. For example, Y = 100 gives 0.9999 − 124·0.0001 = 0.9875,
                // so sprites lower on screen get a smaller depth value than sprites higher up.
                ettageAffichage = 0.9999f - ((position.Y + 24) * 0.0001f);

                // Places the 36-pixel hit box inside the 64-pixel sprite, 8 pixels in from the
                // left and 7 down.
                rectangleDegat.X = (int)position.X + 8;
                rectangleDegat.Y = (int)position.Y + 7;
            }
           
            
        }

        /// <summary>
        /// Prepares a pooled instance for a new shot. The position must be assigned before
        /// `AjusterAngle`, because that method shifts it to the launch point for the direction.
        /// </summary>
        public void Load(Direction _direction, Vector2 _position, Degat _degat, Degat _degatExplosif, TypeRoche _type)
        {
            direction = _direction;
            position = _position;
            type = _type;
            // Copies field values instead of keeping the caller's `Degat`, so later changes to the
            // caller's object do not affect this shot.
            degat.isHeadShot = _degat.isHeadShot;
            degat.nbDegatNormaux = _degat.nbDegatNormaux;
            
            AjusterAngle();

            exploding = false;
            degatExplosif.isHeadShot = _degatExplosif.isHeadShot;
            degatExplosif.nbDegatNormaux = _degatExplosif.nbDegatNormaux;
            // Clears the flag left by a previous explosion of this pooled instance.
            faitDegatExplosion = false;

            inUse = true;

            // Chooses the sprite sheet row: `Feux` uses row 64 and `Glace` uses row 0. Any other
            // type keeps the row left over from the previous use.
            switch (type)
            {
                case TypeRoche.Feux:
                    sourceRectangle.Y = 64;
                    break;
                case TypeRoche.Glace:
                    sourceRectangle.Y = 0;
                    break;
            }
        }

        /// <summary>
        /// Switches to the explosion: the frame restarts at 0, the source and hit box grow to 128,
        /// and the top-left moves up and left by 33 so the larger square sits roughly over the
        /// 64-pixel sprite's centre. After this, `Update` only advances frames until it calls
        /// `Dispose`.
        /// </summary>
        public void Explose()
        {
            indexX = 0;
            exploding = true;
            sourceRectangle.Width = 128;
            sourceRectangle.Height = 128;
            // Row 0 of the explosion sheet is used regardless of the rock type.
            sourceRectangle.Y = 0;
            rectangleAffichage.Width = 128;
            rectangleAffichage.Height = 128;
            ettageAffichage = 0;
            position.X -= 33;
            position.Y -= 33;
            rectangleDegat.Width = 128;
            rectangleDegat.Height = 128;
            // The hit box now covers the whole explosion square at the shifted position.
            rectangleDegat.X = (int)position.X;
            rectangleDegat.Y = (int)position.Y;
           
        }

        /// <summary>
        /// Converts to screen space and draws the current frame. The scale applies both to the
        /// position and to the sprite size.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, Point _positionEcran, float scale)
        {
            // For example, position (200,100), scale 2 and screen origin (300,0) give a screen
            // point of (100,200).
            vectorTest.X = position.X * scale - _positionEcran.X;
            vectorTest.Y = position.Y * scale - _positionEcran.Y;
            if (exploding)
            {
                // Explosion frames are 128 pixels wide on `sheetExplosion` and are drawn at 90%
                // opacity.
                sourceRectangle.X = indexX * 128;
                spritebatch.Draw(GestionnaireTexture.sheetExplosion, vectorTest, sourceRectangle, Color.White * 0.9f, 0, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
            }
            else
            {
                // Flying frames are 64 pixels wide; the sheet row was chosen in `Load`.
                sourceRectangle.X = indexX * 64;

                spritebatch.Draw(GestionnaireTexture.SheetRocheTroll, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
            }
          
        }

        /// <summary>
        /// Maps each of the eight directions to a travel angle in degrees, measured clockwise from
        /// east because screen Y points down, and nudges the start point to that side of the
        /// thrower. Any other direction keeps the angle from the previous use and leaves the
        /// position unchanged.
        /// </summary>
        private void AjusterAngle()
        {
            switch (direction)
            {
                case Direction.Nord:
                    angle = 270;
                    position.X += 9;
                    position.Y -= 24;
                    break;
                case Direction.Sud:
                    angle = 90;
                    position.X += 9;
                    position.Y += 19;
                    break;
                case Direction.Est:
                    angle = 0;
                    position.X += 46;
                    position.Y += 10;
                    break;
                case Direction.Ouest:
                    angle = 180;
                    position.X -= 15;
                    position.Y += 10;
                    break;
                case Direction.NordEst:
                    angle = 315;
                    position.X += 26;
                    position.Y -= 25;
                    break;
                case Direction.NordOuest:
                    angle = 225;
                    position.X -= 18;
                    position.Y -= 10;
                    break;
                case Direction.SudOuest:
                    angle = 135;
                    position.X += 6;
                    position.Y += 24;
                    break;
                case Direction.SudEst:
                    angle = 45;
                    position.X += 40;
                    position.Y += 5;
                    break;
            }
        }

        /// <summary>
        /// Frees the instance for reuse and restores the 64-pixel display and source sizes and the
        /// 36-pixel hit box. `exploding` is left as is; `Load` clears it.
        /// </summary>
        public void Dispose()
        {
            inUse = false;
            indexX = 0;
            rectangleAffichage.Width = 64;
            rectangleAffichage.Height = 64;
            sourceRectangle.Width = 64;
            sourceRectangle.Height = 64;
            rectangleDegat.Width = 36;
            rectangleDegat.Height = 36;
        }


        
    }

    /// <summary>
    /// Tests whether a target rectangle lies in a 30x30 zone beside a character. The zone is placed
    /// at one of eight offsets, set through `Load`, added to the character's position. Every method
    /// moves the same public `rectangle`, so it always holds the last tested spot.
    /// </summary>
    public class DetecteurDeCible
    {
        /// <summary>
        /// Offsets relative to the character's position, one per direction. They are all (0,0)
        /// until `Load` is called.
        /// </summary>
        Point positionNordEst, positionSudOuest, positionNordWest, positionSudEst, positionWest, positionEst, positionNord, positionSud;
        public Rectangle rectangle;
        /// <summary>
        /// Result holder for the directional test, reset to false on every call.
        /// </summary>
        bool boolTest;

        public DetecteurDeCible()
        {
            rectangle = new Rectangle(0, 0, 30, 30);
        }

        /// <summary>
        /// Stores the eight offsets. It must be called before any test, or every zone sits at the
        /// character's own position.
        /// </summary>
        public void Load(Point positionNE, Point positionSW, Point positionNW, Point positionSE, Point positionW, Point positionE, Point positionN, Point positionS)
        {
            positionNordEst = positionNE;
            positionSudOuest = positionSW;
            positionNordWest = positionNW;
            positionSudEst = positionSE;
            positionWest = positionW;
            positionEst = positionE;
            positionNord = positionN;
            positionSud = positionS;
            
            
        }

        /// <summary>
        /// Moves the zone to the offset for the given direction without testing anything; `Aucune`
        /// leaves it where it was.
        /// </summary>
        public void SetRectangle(Direction _direction , Vector2 _positionPerso)
        {
            switch (_direction)
            {
                case Direction.Nord:
                  
                    rectangle.X = (int)_positionPerso.X + positionNord.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNord.Y;
                    break;
                case Direction.Sud:
                    
                    rectangle.X = (int)_positionPerso.X + positionSud.X;
                    rectangle.Y = (int)_positionPerso.Y + positionSud.Y;

                    break;
                case Direction.Est:
                    
                    rectangle.X = (int)_positionPerso.X + positionEst.X;
                    rectangle.Y = (int)_positionPerso.Y + positionEst.Y;
                    break;
                case Direction.Ouest:

                    rectangle.X = (int)_positionPerso.X + positionWest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionWest.Y;
                    break;
                case Direction.NordEst:
                
                    rectangle.X = (int)_positionPerso.X + positionNordEst.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNordEst.Y;
                    break;
                case Direction.NordOuest:

                    rectangle.X = (int)_positionPerso.X + positionNordWest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNordWest.Y;
                    break;
                case Direction.SudOuest:
                
                    rectangle.X = (int)_positionPerso.X + positionSudOuest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionSudOuest.Y;

                    break;
                case Direction.SudEst:
                 
                    rectangle.X = (int)_positionPerso.X + positionSudEst.X;
                    rectangle.Y = (int)_positionPerso.Y + positionSudEst.Y;
                    break;
                 case Direction.Aucune:
                    break;
            }
            
        }
        /// <summary>
        /// Tests only the zone for the given direction. It returns true if the target intersects it
        /// and false otherwise, and always false for `Aucune`, which also leaves the zone unmoved.
        /// </summary>
        public bool DetecProxim(Rectangle _rectangle, Vector2 _positionPerso, Direction _direction)
        {
            boolTest = false;
            switch (_direction)
            {
                case Direction.Nord:
                    rectangle.X = (int)_positionPerso.X + positionNord.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNord.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.Sud:
                    rectangle.X = (int)_positionPerso.X + positionSud.X;
                    rectangle.Y = (int)_positionPerso.Y + positionSud.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.Est:
                    rectangle.X = (int)_positionPerso.X + positionEst.X;
                    rectangle.Y = (int)_positionPerso.Y + positionEst.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.Ouest:
                    rectangle.X = (int)_positionPerso.X + positionWest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionWest.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.NordEst:
                    rectangle.X = (int)_positionPerso.X + positionNordEst.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNordEst.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.NordOuest:
                    rectangle.X = (int)_positionPerso.X + positionNordWest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNordWest.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.SudOuest:
                    rectangle.X = (int)_positionPerso.X + positionSudOuest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionSudOuest.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.SudEst:
                    rectangle.X = (int)_positionPerso.X + positionSudEst.X;
                    rectangle.Y = (int)_positionPerso.Y + positionSudEst.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        boolTest = true;
                    }

                    break;
                case Direction.Aucune:
                    break;
            }

            return boolTest;
        }
        /// <summary>
        /// Tries the zones in a fixed order: NordEst, SudOuest, NordOuest, SudEst, Ouest, Est,
        /// Nord, Sud. It returns the first that intersects, so when the target overlaps several
        /// zones the diagonals win. It returns `Aucune` when none match, with the zone left at the
        /// Sud offset.
        /// </summary>
        public Direction DetecProxim(Rectangle _rectangle, Vector2 _positionPerso)
        {
            rectangle.X = (int)_positionPerso.X + positionNordEst.X;
            rectangle.Y = (int)_positionPerso.Y + positionNordEst.Y;

            if (_rectangle.Intersects(rectangle))
            {
                return Direction.NordEst;
            }
            else
            {
                rectangle.X = (int)_positionPerso.X + positionSudOuest.X;
                rectangle.Y = (int)_positionPerso.Y + positionSudOuest.Y;

                if (_rectangle.Intersects(rectangle))
                {
                    return Direction.SudOuest;
                }
                else
                {
                    rectangle.X = (int)_positionPerso.X + positionNordWest.X;
                    rectangle.Y = (int)_positionPerso.Y + positionNordWest.Y;

                    if (_rectangle.Intersects(rectangle))
                    {
                        return Direction.NordOuest;
                    }
                    else
                    {
                        rectangle.X = (int)_positionPerso.X + positionSudEst.X;
                        rectangle.Y = (int)_positionPerso.Y + positionSudEst.Y;

                        if (_rectangle.Intersects(rectangle))
                        {
                            return Direction.SudEst;
                        }
                        else
                        {
                            rectangle.X = (int)_positionPerso.X + positionWest.X;
                            rectangle.Y = (int)_positionPerso.Y + positionWest.Y;

                            if (_rectangle.Intersects(rectangle))
                            {
                                return Direction.Ouest;
                            }
                            else
                            {
                                rectangle.X = (int)_positionPerso.X + positionEst.X;
                                rectangle.Y = (int)_positionPerso.Y + positionEst.Y;

                                if (_rectangle.Intersects(rectangle))
                                {
                                    return Direction.Est;
                                }
                                else
                                {
                                    rectangle.X = (int)_positionPerso.X + positionNord.X;
                                    rectangle.Y = (int)_positionPerso.Y + positionNord.Y;

                                    if (_rectangle.Intersects(rectangle))
                                    {
                                        return Direction.Nord;
                                    }
                                    else
                                    {
                                        rectangle.X = (int)_positionPerso.X + positionSud.X;
                                        rectangle.Y = (int)_positionPerso.Y + positionSud.Y;

                                        if (_rectangle.Intersects(rectangle))
                                        {
                                            return Direction.Sud;
                                        }
                                        else
                                            return Direction.Aucune;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the wave cycle. A countdown of `waitTime` with village music leads into combat music
    /// and a release of one monster per second from the current wave's list into the current
    /// crystal zone. When the list is empty and every released monster has died, the zone is
    /// cleared and a new countdown starts. After wave 5 the next boss's monsters are deployed.
    /// </summary>
    public class ActivateurDeMonstre
    {
        /// <summary>
        /// Time of the last release. It starts at zero, so the first release can happen as soon as
        /// total game time has passed one second.
        /// </summary>
        TimeSpan dernierApel;
        /// <summary>
        /// Size of the current wave, taken by `SetNbMonstre` while the list is still full;
        /// releasing monsters later does not change it.
        /// </summary>
        int nbMonstre;

        /// <summary>
        /// Compared with `nbMonstre` to end a wave, and set back to 0 by `Reset` and at each wave's
        /// end.
        /// </summary>
        public int nbMonstreMort;
        /// <summary>
        /// True during the countdown between waves, false while a wave is being released or fought.
        /// </summary>
        public bool wait;
        /// <summary>
        /// Set once the current wave's list has run out, which moves `Update` from releasing
        /// monsters to waiting for deaths.
        /// </summary>
        public bool terminer;
        public TimeSpan waitTime;

        /// <summary>
        /// Start time of the countdown. A value of Zero means the countdown has not started, and
        /// the next `Update` will start it.
        /// </summary>
        public TimeSpan timeBeginWhait;

        /// <summary>
        /// Current wave, raised by one when a countdown ends. Only the values 1 to 5 select a list.
        /// </summary>
        public int NumeroVague;
        public TimeSpan TempRestantAvantProchaineVague;

        public NomZone zoneCrystalCourrante;

        public List<Monstre> listMonstreVague1, listMonstreVague2, listMonstreVague3,listMonstreVague4, listMonstreVague5;
        /// <summary>
        /// Start of a pause. While it is non-zero it is used to move `timeBeginWhait` forward by
        /// the paused time.
        /// </summary>
        public TimeSpan tempsDebutPause;

        Monstre monstreTest;

        public ActivateurDeMonstre()
        {
            listMonstreVague1 = new List<Monstre>();
            listMonstreVague2 = new List<Monstre>();
            listMonstreVague3 = new List<Monstre>();
            listMonstreVague4 = new List<Monstre>();
            listMonstreVague5 = new List<Monstre>();
            tempsDebutPause = TimeSpan.Zero;
        }
        /// <summary>
        /// Records the current wave's list size. Wave numbers outside 1 to 5 leave the previous
        /// value in place.
        /// </summary>
        public void SetNbMonstre()
        {
            switch (NumeroVague)
            {
                case 1:
                    nbMonstre = listMonstreVague1.Count;
                    break;
                case 2:
                    nbMonstre = listMonstreVague2.Count;
                    break;
                case 3:
                    nbMonstre = listMonstreVague3.Count;
                    break;
                case 4:
                    nbMonstre = listMonstreVague4.Count;
                    break;
                case 5:
                    nbMonstre = listMonstreVague5.Count;
                    break;

            }
        }

        /// <summary>
        /// Empties the five wave lists and hands every monster back to the object pool. The static
        /// `Utils.intTest` serves as the loop counter.
        /// </summary>
        public void ViderMonstre()
        {
            Utils.intTest = 0;
            
           
            for(;Utils.intTest < listMonstreVague1.Count; Utils.intTest++)
            {
                monstreTest = listMonstreVague1[Utils.intTest];
                // The item always comes from index 0, because the decrement below cancels the
                // loop's increment. Each pass therefore removes the first monster until the list
                // is empty.
                listMonstreVague1.Remove(monstreTest);
                Monde.objectPool.ReturnMonstre(monstreTest);
                Utils.intTest--;
            }

            Utils.intTest = 0;
            for(;Utils.intTest < listMonstreVague2.Count; Utils.intTest++)
            {
                monstreTest = listMonstreVague2[Utils.intTest];
                listMonstreVague2.Remove(monstreTest);
                Monde.objectPool.ReturnMonstre(monstreTest);
                Utils.intTest--;
            }

            Utils.intTest = 0;
            for(;Utils.intTest < listMonstreVague3.Count; Utils.intTest++)
            {
                monstreTest = listMonstreVague3[Utils.intTest];
                listMonstreVague3.Remove(monstreTest);
                Monde.objectPool.ReturnMonstre(monstreTest);
                Utils.intTest--;
            }

            Utils.intTest = 0;
            for (; Utils.intTest < listMonstreVague4.Count; Utils.intTest++)
            {
                monstreTest = listMonstreVague4[Utils.intTest];
                listMonstreVague4.Remove(monstreTest);
                Monde.objectPool.ReturnMonstre(monstreTest);
                Utils.intTest--;
            }

            Utils.intTest = 0;
            for (; Utils.intTest < listMonstreVague5.Count; Utils.intTest++)
            {
                monstreTest = listMonstreVague5[Utils.intTest];
                listMonstreVague5.Remove(monstreTest);
                Monde.objectPool.ReturnMonstre(monstreTest);
                Utils.intTest--;
            }
        }
        /// <summary>
        /// Puts the controller back into the countdown state. The next `Update` starts a fresh
        /// countdown from the current time. The music switches back to the village track only if
        /// the combat loop is playing. The wave number and the lists are not touched.
        /// </summary>
        public void Reset()
        {
            wait = true;
            timeBeginWhait = TimeSpan.Zero;
            tempsDebutPause = TimeSpan.Zero;
            terminer = false;
            nbMonstreMort = 0;

            if (GestionaireSound.CombatLoop.State == SoundState.Playing)
            {
                GestionaireSound.CombatLoop.Stop(true);
                
                MediaPlayer.Play(GestionaireSound.VillageSound);
                MediaPlayer.IsRepeating = true;
            }
        }

        /// <summary>
        /// Has two phases. While `wait` is true it runs the countdown and starts the next wave when
        /// the countdown ends. Otherwise it releases one monster per second until the list is
        /// empty, then waits until the death count matches the wave size.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (wait)
            {
                // Reset and the end of a wave clear tempsDebutPause, so both times are set only
                // when a pause began during a countdown that was already running. The length of
                // the pause is added to the start time, so the time spent paused does not count
                // against waitTime.
                if (tempsDebutPause != TimeSpan.Zero && timeBeginWhait != TimeSpan.Zero)
                {
                    timeBeginWhait += (gameTime.TotalGameTime - tempsDebutPause);
                    tempsDebutPause = TimeSpan.Zero;
                }
                // This is the first `Update` after `Reset`, so the countdown starts now.
                if (timeBeginWhait == TimeSpan.Zero)
                {
                    timeBeginWhait = gameTime.TotalGameTime;
                    
                    
                }
                
                // For example, with `waitTime` 30 s, a start at 10 s and total time 25 s, this
                // gives 15 s. On the update where the countdown expires it is slightly negative.
                TempRestantAvantProchaineVague = waitTime - (gameTime.TotalGameTime - timeBeginWhait);

                // The comparison is strict, so the wave starts on the first update after the start
                // time plus `waitTime` has passed.
                if ((timeBeginWhait + waitTime) < gameTime.TotalGameTime)
                {
                    wait = false;

                    GestionaireSound.CombatLoop.Play();
                    MediaPlayer.Stop();

                    // The wave number is raised before `SetNbMonstre`, so the size is read from
                    // the new wave's list while it is still full.
                    NumeroVague++;

                    SetNbMonstre();

                    terminer = false;
                    Utils.AfficherUnderAttack = true;
                    // Records when the under-attack display began.
                    Utils.debutAttack = gameTime.TotalGameTime;
                    
                }
            }
            else
            {
                if (!terminer)
                {
                    // Releases at most one monster per second. `dernierApel` is updated before the
                    // list is checked, so the update that finds the list empty also uses up that
                    // second.
                    if (gameTime.TotalGameTime >= (dernierApel + TimeSpan.FromSeconds(1)))
                    {
                        
                            dernierApel = gameTime.TotalGameTime;

                            switch (NumeroVague)
                            {
                                case 1:
                                    if (listMonstreVague1.Count > 0)
                                    {
                                        // Picks a monster at a random index and removes it from
                                        // the list, so each monster is released only once.
                                        monstreTest = listMonstreVague1[RandomGenerator.GetRandom(0, listMonstreVague1.Count)];
                                        listMonstreVague1.Remove(monstreTest);
                                    }
                                    else
                                    {
                                        // With nothing left to release, it returns before the zone
                                        // step so that nothing is added this time.
                                        terminer = true;
                                        return;
                                    }
                                    break;

                                case 2:
                                    if (listMonstreVague2.Count > 0)
                                    {
                                        monstreTest = listMonstreVague2[RandomGenerator.GetRandom(0, listMonstreVague2.Count)];
                                        listMonstreVague2.Remove(monstreTest);
                                    }
                                    else
                                    {
                                        terminer = true;
                                        return;
                                    }
                                    break;

                                case 3:
                                    if (listMonstreVague3.Count > 0)
                                    {
                                        monstreTest = listMonstreVague3[RandomGenerator.GetRandom(0, listMonstreVague3.Count)];
                                        listMonstreVague3.Remove(monstreTest);
                                    }
                                    else
                                    {
                                        terminer = true;
                                        return;
                                    }
                                    break;

                                case 4:
                                    if (listMonstreVague4.Count > 0)
                                    {
                                        monstreTest = listMonstreVague4[RandomGenerator.GetRandom(0, listMonstreVague4.Count)];
                                        listMonstreVague4.Remove(monstreTest);
                                    }
                                    else
                                    {
                                        terminer = true;
                                        return;
                                    }
                                    break;

                                case 5:
                                    if (listMonstreVague5.Count > 0)
                                    {
                                        monstreTest = listMonstreVague5[RandomGenerator.GetRandom(0, listMonstreVague5.Count)];
                                        listMonstreVague5.Remove(monstreTest);
                                    }
                                    else
                                    {
                                        terminer = true;
                                        return;
                                    }
                                    break;

                                


                            }

                            // Makes the released monster live in the crystal zone currently under
                            // attack.
                            switch (zoneCrystalCourrante)
                            {
                                case NomZone.CrystalZone1:
                                    Monde.CrystalZone1.listMonstreVivant.Add(monstreTest);
                                    break;

                                case NomZone.CrystalZone2:
                                    Monde.CrystalZone2.listMonstreVivant.Add(monstreTest);
                                    break;

                                case NomZone.CrystalZone3:
                                    Monde.CrystalZone3.listMonstreVivant.Add(monstreTest);
                                    break;

                                case NomZone.CrystalZone4:
                                    Monde.CrystalZone4.listMonstreVivant.Add(monstreTest);
                                    break;
                            }

                            
                        
                    }
                }
                else
                {
                    // The wave ends only when deaths exactly equal the size recorded at the wave's
                    // start.
                    if (nbMonstreMort == nbMonstre)
                    {
                        
                            wait = true;
                            // The start time is set to now instead of Zero, so the next countdown
                            // starts from this update; the pause marker is cleared so no earlier
                            // pause is added to it.
                            timeBeginWhait = gameTime.TotalGameTime;
                            tempsDebutPause = TimeSpan.Zero;
                            terminer = false;
                            nbMonstreMort = 0;

                            GestionaireSound.CombatLoop.Stop(true);
                            MediaPlayer.Play(GestionaireSound.VillageSound);
                            MediaPlayer.IsRepeating = true;

                            // Removes the finished wave's monsters from the zone that was
                            // attacked.
                            switch (zoneCrystalCourrante)
                            {
                                case NomZone.CrystalZone1:
                                    Monde.CrystalZone1.ViderMonstre();
                                    break;

                                case NomZone.CrystalZone2:
                                    Monde.CrystalZone2.ViderMonstre();
                                    break;

                                case NomZone.CrystalZone3:
                                    Monde.CrystalZone3.ViderMonstre();
                                    break;

                                case NomZone.CrystalZone4:
                                    Monde.CrystalZone4.ViderMonstre();
                                    break;
                            }

                            // After the fifth wave, the monster content is unloaded, the boss
                            // counter moves on and the next set is deployed. `NumeroVague` itself
                            // is not reset here.
                            if (NumeroVague == 5)
                            {
                                Monde.LoadMonstres = true;
                                GestionnaireTexture.UnloadMonstreContent();
                                Monde.deployeurDeMonstre.numeroBossCourant++;
                                Monde.deployeurDeMonstre.DeployerMonstre();
                            }

                            
                            
                        


                    }
                }
            }

            
        }

        
    }
    

   
    
}
