/*
 * Keeps a fixed-size view rectangle following a target point on a map, gliding toward it a few
 * pixels per call instead of jumping. ReajusterCamera decides per axis whether the map is larger
 * than the view: a larger axis gets scroll bounds, and a smaller one is centered once and then
 * stays fixed. Update scales the target, then either snaps to it through MooveTo right after a
 * readjust, or runs VerifierPosition, SetSpeed, GetDirection and Deplacer in that order. Each of
 * those steps reads what the previous one left in center, distanceXY and direction. The output is
 * zonePosition, the view's top-left corner in scaled map pixels.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;


namespace Xbox360Deffender
{
    public class Camera
    {

        #region var group

        public int largeur;
        public int hauteur;
        /// <summary>
        /// Top-left of the view in scaled map pixels. On scrollable axes it is the truncated copy
        /// of vectorZonePosition; on fixed axes it holds the centering offset set by
        /// ReajusterCamera.
        /// </summary>
        public Point zonePosition;
        /// <summary>
        /// Float twin of zonePosition, so moves of 2.5 or 1.77 px per call add up instead of being
        /// lost to truncation every frame.
        /// </summary>
        public Vector2 vectorZonePosition;
        public Point positionCamera;

        /// <summary>
        /// View center in scaled map pixels. Update rebuilds it from zonePosition on each gliding
        /// call, and VerifierPosition may snap an axis onto the target, which only changes the
        /// direction chosen, not the view.
        /// </summary>
        Vector2 center;
        Direction direction;
        public Vector2 directionDeplacement;
        bool moovableX;
        bool moovableY;
        /// <summary>
        /// Scroll limits for zonePosition.X: the X member holds the minimum and the Y member the
        /// maximum. maxminY uses the same layout for the vertical axis.
        /// </summary>
        Point maxminX;
        Point maxminY;
        Point distanceXY;

        /// <summary>
        /// SetSpeed overwrites this on every gliding Update, so the initializer only holds until
        /// then.
        /// </summary>
        public float speed = 2.5f;
        /// <summary>
        /// Zoom applied to target positions and map size. It has no initializer, so it reads 0
        /// until set.
        /// </summary>
        public float scale;
        public float angle = 0;

        /// <summary>
        /// Makes the next Update snap to the target instead of gliding.
        /// </summary>
        bool instant = false;
        Point pointTest;
        #endregion



        public Camera(int _largeurCamera, int _hauteurCamera, Point largeurHauteurMap)
        {
            largeur = _largeurCamera;
            hauteur = _hauteurCamera;
            ReajusterCamera(largeurHauteurMap);
            
        }

        /// <summary>
        /// Bounds use scale as it is at the call, so changing scale later leaves them stale until
        /// this runs again. Example on X with scale 1, largeur 1280, map width 2000 and a
        /// title-safe X offset of 64: the minimum is -32 and the maximum is 2000 - 1280 + 32 = 752.
        /// A map 800 wide instead gets zonePosition.X = -(1280 - 800) / 2 = -240, which centers it.
        /// </summary>
        public void ReajusterCamera(Point largeurHauteurMap)
        {
            if (largeurHauteurMap.X > largeur)
            {
                moovableX = true;
                maxminX.X = -(Monde.vpDefault.TitleSafeArea.X / 2);
                maxminX.Y = (int)(largeurHauteurMap.X * scale - largeur) + Monde.vpDefault.TitleSafeArea.X / 2;
            }
            else
            {
                moovableX = false;
                zonePosition.X = -(int)((largeur - largeurHauteurMap.X * scale) / 2);
            }

            if (largeurHauteurMap.Y > hauteur)
            {
                moovableY = true;
                maxminY.X = -(Monde.vpDefault.TitleSafeArea.X / 2);
                maxminY.Y = (int)(largeurHauteurMap.Y * scale - hauteur) + Monde.vpDefault.TitleSafeArea.X / 2;
            }
            else
            {
                moovableY = false;
                zonePosition.Y = -(int)((hauteur - largeurHauteurMap.Y * scale) / 2);
            }
            // The old position may not fit the new bounds or centering, so the next Update jumps
            // straight to the target.
            instant = true;
        }

        public void Update(GameTime gameTime, Point centerPosition)
        {
            pointTest.X = (int)(centerPosition.X * scale);
            pointTest.Y = (int)(centerPosition.Y * scale);

            if (instant)
            {
                MooveTo(pointTest);
                instant = false;
            }
            else
            {
                // Because center comes from the view's actual corner, a view held at a bound keeps
                // pushing toward a target it cannot reach, and the clamp in Deplacer keeps it
                // still.
                center.X = zonePosition.X + largeur / 2;
                center.Y = zonePosition.Y + hauteur / 2;

                // Order matters. VerifierPosition fills distanceXY for SetSpeed and may snap
                // center onto the target, which GetDirection then reads as no motion on that axis.
                VerifierPosition(pointTest);
                SetSpeed();
                GetDirection(pointTest);
                Deplacer();
            }


        }

        /// <summary>
        /// Centers the view on the target in one step, on scrollable axes only. The result is not
        /// clamped here; the next Deplacer clamps it.
        /// </summary>
        private void MooveTo(Point centerPosition)
        {
            center.X = centerPosition.X;
            center.Y = centerPosition.Y;

            if (moovableX)
            {
                zonePosition.X = centerPosition.X - largeur / 2;
                vectorZonePosition.X = zonePosition.X;
            }
            if (moovableY)
            {
                zonePosition.Y = centerPosition.Y - hauteur / 2;
                vectorZonePosition.Y = zonePosition.Y;
            }
        }

        /// <summary>
        /// Speed is multiplied by scale so the glide stays proportional. At scale 1 it is 2.5 px
        /// per call, or 3.5 px once the target is more than 100 px away on a scrollable axis.
        /// </summary>
        private void SetSpeed()
        {
            // on augmente la vitesse si il est trop loin du centre de la camera
            if (distanceXY.X > 100 && moovableX || distanceXY.Y > 100 && moovableY)
            {
                speed = 3.5f * scale;
            }
            else 
                speed = 2.5f * scale;
        }

        /// <summary>
        /// Within 5 px on an axis the target counts as reached. This dead zone is wider than a
        /// normal step, so small steps do not overshoot and reverse around the target.
        /// </summary>
        private void VerifierPosition(Point p)
        {
            distanceXY.X = (int)Math.Abs(center.X - p.X);
            distanceXY.Y = (int)Math.Abs(center.Y - p.Y);

            if (distanceXY.X <= 5 || instant)
            {
                center.X = p.X;
            }

            if (distanceXY.Y <= 5 || instant)
            {
                center.Y = p.Y;
            }
        }

        /// <summary>
        /// Turns direction into a per-call displacement of length speed, with angles in degrees and
        /// Y pointing down as on screen, so 270 gives (0, -speed), which moves up. Diagonals split
        /// the speed across both axes: SudEst at speed 2.5 moves about 1.77 px on each.
        /// </summary>
        private void Deplacer()
        {
            switch (direction)
            {
                case Direction.Nord:
                    angle = 270;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Sud:
                    angle = 90;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Est:
                    angle = 0;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Ouest:
                    angle = 180;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.NordEst:
                    angle = 315;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.NordOuest:
                    angle = 225;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.SudOuest:
                    angle = 135;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.SudEst:
                    angle = 45;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Aucune:
                    angle = 0;
                    directionDeplacement.X = 0;
                    directionDeplacement.Y = 0;
                    break;

            }

            // Only scrollable axes move. The float position is clamped to its bounds before it is
            // truncated into zonePosition.
            if (moovableX)
            {
                vectorZonePosition.X += directionDeplacement.X;
                if (vectorZonePosition.X > maxminX.Y) vectorZonePosition.X = maxminX.Y;
                if (vectorZonePosition.X < maxminX.X) vectorZonePosition.X = maxminX.X;
                zonePosition.X = (int)vectorZonePosition.X;
            }
            
            if (moovableY)
            {
                vectorZonePosition.Y += directionDeplacement.Y;
                if (vectorZonePosition.Y > maxminY.Y) vectorZonePosition.Y = maxminY.Y;
                if (vectorZonePosition.Y < maxminY.X) vectorZonePosition.Y = maxminY.X;
                zonePosition.Y = (int)vectorZonePosition.Y;
            }
        }





        /// <summary>
        /// Picks one of eight directions, or Aucune, by comparing center with the target on each
        /// axis; equal coordinates mean no motion on that axis. Example: center (640, 360) and
        /// target (700, 360) give Est.
        /// </summary>
        private void GetDirection(Point p)
        {
            if (center.X > p.X)
            {
                if (center.Y > p.Y)
                {
                    direction = Direction.NordOuest;
                }
                else if (center.Y < p.Y)
                {
                    direction = Direction.SudOuest;
                }
                else
                {
                    direction = Direction.Ouest;
                }
            }
            else if (center.X < p.X)
            {
                if (center.Y > p.Y)
                {
                    direction = Direction.NordEst;
                }
                else if (center.Y < p.Y)
                {
                    direction = Direction.SudEst;
                }
                else
                {
                    direction = Direction.Est;
                }
            }
            else
            {
                if (center.Y > p.Y)
                {
                    direction = Direction.Nord;
                }
                else if (center.Y < p.Y)
                {
                    direction = Direction.Sud;
                }
                else
                {
                    direction = Direction.Aucune;
                }
            }
        }

    }


}
