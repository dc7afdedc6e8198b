/*
 * Tracks up to four Xbox pads as a game component that registers itself under IGamepadService.
 * Each Update records a connected pad's live stick direction, moves its stored state into a "last"
 * slot and reads a fresh one, so button queries compare two snapshots taken one update apart. The
 * stick queries instead call GamePad.GetState live, turn the left stick's X and Y into an angle in
 * degrees, and sort that angle into eight directions or a finer set of 32 arrow directions. The
 * per-player fields are written only by Update, so queries made before the first Update see
 * default-valued states.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    /// <summary>
    /// Keeps one current state, one previous state and one previous stick direction for each player
    /// in four parallel groups; supporting another index would mean another group plus another
    /// branch in every query and in Update.
    /// </summary>
    class GamePadService : GameComponent, IGamepadService
    {
        
        /// <summary>
        /// Snapshot from the Update before the latest one; HasBeenPressed pairs it with
        /// GpStatePlayer1 to detect a change between the two.
        /// </summary>
        GamePadState lastGpStatePlayer1;
        /// <summary>
        /// Snapshot taken by the latest Update; both button queries read it rather than the live
        /// pad, so answers stay fixed between updates.
        /// </summary>
        GamePadState GpStatePlayer1;
        /// <summary>
        /// Live stick direction sampled at the start of Update; DirectionPressedThumbStickDirection
        /// compares it against a later live read.
        /// </summary>
        Direction lastDirectionPlayer1;

        GamePadState lastGpStatePlayer2;
        GamePadState GpStatePlayer2;
        Direction lastDirectionPlayer2;

        GamePadState lastGpStatePlayer3;
        GamePadState GpStatePlayer3;
        Direction lastDirectionPlayer3;

        GamePadState lastGpStatePlayer4;
        GamePadState GpStatePlayer4;
        Direction lastDirectionPlayer4;

        /// <summary>
        /// Scratch value shared by both bucketing methods; each call overwrites it, so it carries
        /// nothing from one call to the next.
        /// </summary>
        float floatTest;


        public GamePadService(Game game)
            :base(game)
        {
            // Registration happens in the constructor, so the service can be looked up as soon as
            // the object exists, before its first Update has filled any state.
            ServiceHelper.Add<IGamepadService>(this);
            
        }



        /// <summary>
        /// Permet de savoir si le bouton est enfoncer
        /// </summary>
        public  bool IsPressed(Buttons button, PlayerIndex playerIndex)
        {
            // Uses the stored snapshot from the last Update, not a live read.
            if (playerIndex == PlayerIndex.One)
            {
                return GpStatePlayer1.IsButtonDown(button);
            }
            else if(playerIndex == PlayerIndex.Two)
            {
                return GpStatePlayer2.IsButtonDown(button);
            }
            else if (playerIndex == PlayerIndex.Three)
            {
                return GpStatePlayer3.IsButtonDown(button);
            }
            else if (playerIndex == PlayerIndex.Four)
            {
                return GpStatePlayer4.IsButtonDown(button);
            }
            // Reached only for a PlayerIndex value outside One to Four, such as one cast from an
            // int.
            return false;
        }
        
        /// <summary>
        /// Permet de savoir si le bouton vien d'être réleché.
        /// </summary>
        public  bool HasBeenPressed(Buttons button, PlayerIndex playerIndex)
        {
            if (playerIndex == PlayerIndex.One)
            {
                // True only on the update where the button went from down to up: down in the older
                // snapshot and up in the newer one. Holding the button returns false every update,
                // and so does a press that has not yet been let go.
                return lastGpStatePlayer1.IsButtonDown(button) && GpStatePlayer1.IsButtonUp(button);
            }
            else if (playerIndex == PlayerIndex.Two)
            {
                return lastGpStatePlayer2.IsButtonDown(button) && GpStatePlayer2.IsButtonUp(button);
            }
            else if (playerIndex == PlayerIndex.Three)
            {
                return lastGpStatePlayer3.IsButtonDown(button) && GpStatePlayer3.IsButtonUp(button);
            }
            else if (playerIndex == PlayerIndex.Four)
            {
                return lastGpStatePlayer4.IsButtonDown(button) && GpStatePlayer4.IsButtonUp(button);
            }
            return false;
                
              
        }

        /// <summary>
        /// Permet de savoir si le joustick vien d'être relecher
        /// </summary>
        /// <param name="direction">Direction</param>
        public bool DirectionPressedThumbStickDirection(PlayerIndex playerIndex,Direction direction)
        {
            // The outer switch picks the direction and the inner one the player; only the four
            // cardinal directions are handled, so asking about a diagonal or Aucune falls through
            // to the final false.
            switch (direction)
            {
                case Direction.Nord:
                    switch (playerIndex)
                    {
                        case PlayerIndex.Four:
                            // lastDirection was read from the live stick by the previous frame's
                            // Update, and the right-hand side is read live now. The result is true
                            // when the stick was held this way and is now centred, so it reports a
                            // release rather than a push.
                            return lastDirectionPlayer4 == Direction.Nord && GetThumbStickDirection(PlayerIndex.Four) == Direction.Aucune;
                        case PlayerIndex.One:
                            return lastDirectionPlayer1 == Direction.Nord && GetThumbStickDirection(PlayerIndex.One) == Direction.Aucune;
                        case PlayerIndex.Three:
                            return lastDirectionPlayer3 == Direction.Nord && GetThumbStickDirection(PlayerIndex.Three) == Direction.Aucune;
                        case PlayerIndex.Two:
                            return lastDirectionPlayer2 == Direction.Nord && GetThumbStickDirection(PlayerIndex.Two) == Direction.Aucune;
                    }
                    // A player index outside One to Four leaves the inner switch without returning
                    // and ends up here.
                    break;
                case Direction.Sud:
                    switch (playerIndex)
                    {
                        case PlayerIndex.Four:
                            return lastDirectionPlayer4 == Direction.Sud && GetThumbStickDirection(PlayerIndex.Four) == Direction.Aucune;
                        case PlayerIndex.One:
                            return lastDirectionPlayer1 == Direction.Sud && GetThumbStickDirection(PlayerIndex.One) == Direction.Aucune;
                        case PlayerIndex.Three:
                            return lastDirectionPlayer3 == Direction.Sud && GetThumbStickDirection(PlayerIndex.Three) == Direction.Aucune;
                        case PlayerIndex.Two:
                            return lastDirectionPlayer2 == Direction.Sud && GetThumbStickDirection(PlayerIndex.Two) == Direction.Aucune;
                    }
                    break;
                case Direction.Est:
                    switch (playerIndex)
                    {
                        case PlayerIndex.Four:
                            return lastDirectionPlayer4 == Direction.Est && GetThumbStickDirection(PlayerIndex.Four) == Direction.Aucune;
                        case PlayerIndex.One:
                            return lastDirectionPlayer1 == Direction.Est && GetThumbStickDirection(PlayerIndex.One) == Direction.Aucune;
                        case PlayerIndex.Three:
                            return lastDirectionPlayer3 == Direction.Est && GetThumbStickDirection(PlayerIndex.Three) == Direction.Aucune;
                        case PlayerIndex.Two:
                            return lastDirectionPlayer2 == Direction.Est && GetThumbStickDirection(PlayerIndex.Two) == Direction.Aucune;
                    }
                    break;
                case Direction.Ouest:
                    switch (playerIndex)
                    {
                        case PlayerIndex.Four:
                            return lastDirectionPlayer4 == Direction.Ouest && GetThumbStickDirection(PlayerIndex.Four) == Direction.Aucune;
                        case PlayerIndex.One:
                            return lastDirectionPlayer1 == Direction.Ouest && GetThumbStickDirection(PlayerIndex.One) == Direction.Aucune;
                        case PlayerIndex.Three:
                            return lastDirectionPlayer3 == Direction.Ouest && GetThumbStickDirection(PlayerIndex.Three) == Direction.Aucune;
                        case PlayerIndex.Two:
                            return lastDirectionPlayer2 == Direction.Ouest && GetThumbStickDirection(PlayerIndex.Two) == Direction.Aucune;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Returns the left stick's direction sorted into eight sectors, or Aucune when both axes
        /// read exactly zero.
        /// </summary>
        public Direction GetThumbStickDirection(PlayerIndex playerIndex)
        {
            // Any non-zero component counts as a push; no dead zone is applied in this method.
            if (Math.Abs(GamePad.GetState(playerIndex).ThumbSticks.Left.X) > 0f || Math.Abs(GamePad.GetState(playerIndex).ThumbSticks.Left.Y) > 0f)
            {
                // Atan2 gets X as its first argument, so the angle is measured from straight up
                // toward the right, and adding 90 moves the range from -180..180 to -90..270.
                // Worked: up (0, 1) gives 0 + 90 = 90, Nord; right (1, 0) gives 180, Est; left
                // (-1, 0) gives 0, Ouest; down (0, -1) gives 270, Sud.
                floatTest = (float)(Math.Atan2(GamePad.GetState(playerIndex).ThumbSticks.Left.X, GamePad.GetState(playerIndex).ThumbSticks.Left.Y) * 180 / Math.PI) + 90f;

                // The cardinal bands are 20 degrees wide (for example 80..100, and 260 or above
                // with -80 or below). The diagonals take the rest, so every angle from -90 to 270
                // falls into some band.
                if (floatTest >= -10 && floatTest <= 10)
                    return Direction.Ouest;
                // Example of a diagonal: stick at (-0.5, 0.5) gives Atan2(-0.5, 0.5) = -45
                // degrees, plus 90 = 45, which is NordOuest.
                if (floatTest > 10 && floatTest < 80)
                    return Direction.NordOuest;
                if (floatTest >= 80 && floatTest <= 100)
                    return Direction.Nord;
                if (floatTest > 100 && floatTest < 170)
                    return Direction.NordEst;
                if (floatTest >= 170 && floatTest <= 190)
                    return Direction.Est;
                if (floatTest > 190 && floatTest < 260)
                    return Direction.SudEst;
                // Sud wraps across both ends of the range: 260 to 270 is down with a lean to the
                // right, and -90 to -80 is down with a lean to the left.
                if (floatTest >= 260 || floatTest <= -80)
                    return Direction.Sud;
                if (floatTest > -80 && floatTest < -10)
                    return Direction.SudOuest;
                return Direction.Aucune;
            }
            else
                return Direction.Aucune;
        }

        /// <summary>
        /// Raw stick angle in degrees, without the +90 shift used by the bucketing methods: 0 is
        /// straight up, 90 right, -90 left and ±180 down. A centred stick gives Atan2(0, 0) = 0,
        /// which is the same value as straight up.
        /// </summary>
        public float GetThumbStickLeftAngle(PlayerIndex playerIndex)
        {
            return (float)((Math.Atan2(GamePad.GetState(playerIndex).ThumbSticks.Left.X, GamePad.GetState(playerIndex).ThumbSticks.Left.Y) * 180 / Math.PI));
        }

        /// <summary>
        /// Uses the same shifted angle as GetThumbStickDirection but splits it into 32 named
        /// sectors of about 11.25 degrees each, plus Aucune for a centred stick.
        /// </summary>
        public DirectionFleche GetFlecheThumbStickDirection(PlayerIndex playerIndex)
        {
            if (Math.Abs(GamePad.GetState(playerIndex).ThumbSticks.Left.X) > 0f || Math.Abs(GamePad.GetState(playerIndex).ThumbSticks.Left.Y) > 0f)
            {

                floatTest = (float)(Math.Atan2(GamePad.GetState(playerIndex).ThumbSticks.Left.X, GamePad.GetState(playerIndex).ThumbSticks.Left.Y) * 180 / Math.PI) + 90f;

                // As the angle grows, sector numbers run 6 down to 0 from Ouest to Nord, 0 up to 6
                // from Nord to Est and from Est to Sud, and 6 down to 0 from Sud back to Ouest.
                if (floatTest >= -5.5f && floatTest <= 5.5f)
                    return DirectionFleche.Ouest;
                if (floatTest > 5.5f && floatTest < 16.3f)
                    return DirectionFleche.NordOuest6;
                if (floatTest >= 16.3f && floatTest <= 27.55f)
                    return DirectionFleche.NordOuest5;
                if (floatTest > 27.55f && floatTest < 38.8f)
                    return DirectionFleche.NordOuest4;
                if (floatTest >= 38.8f && floatTest <= 50.5f)
                    return DirectionFleche.NordOuest3;
                if (floatTest > 50.5f && floatTest < 61.3f)
                    return DirectionFleche.NordOuest2;
                if (floatTest >= 61.3f && floatTest <= 72.55f)
                    return DirectionFleche.NordOuest1;
                if (floatTest > 72.55f && floatTest < 83.8f)
                    return DirectionFleche.NordOuest0;
                if (floatTest >= 83.8f && floatTest <= 95.5f)
                    return DirectionFleche.Nord;
                if (floatTest > 95.5f && floatTest < 106.75f)
                    return DirectionFleche.NordEst0;
                if (floatTest >= 106.75f && floatTest <= 118)
                    return DirectionFleche.NordEst1;
                if (floatTest > 118 && floatTest < 129.25f)
                    return DirectionFleche.NordEst2;
                if (floatTest >= 129.25f && floatTest <= 140.50f)
                    return DirectionFleche.NordEst3;
                if (floatTest > 140.50f && floatTest < 151.75f)
                    return DirectionFleche.NordEst4;
                if (floatTest >= 151.75f && floatTest <= 163)
                    return DirectionFleche.NordEst5;
                if (floatTest > 163 && floatTest < 174.25)
                    return DirectionFleche.NordEst6;
                if (floatTest >= 174.25f && floatTest <= 185.5f)
                    return DirectionFleche.Est;
                if (floatTest > 185.5f && floatTest < 196.75f)
                    return DirectionFleche.SudEst0;
                if (floatTest >= 196.75f && floatTest <= 208)
                    return DirectionFleche.SudEst1;
                if (floatTest > 208 && floatTest < 219.25f)
                    return DirectionFleche.SudEst2;
                if (floatTest >= 219.25f && floatTest <= 230.5f)
                    return DirectionFleche.SudEst3;
                if (floatTest > 230.5f && floatTest < 241.75f)
                    return DirectionFleche.SudEst4;
                if (floatTest >= 241.75f && floatTest <= 253)
                    return DirectionFleche.SudEst5;
                if (floatTest > 253 && floatTest < 264.25f)
                    return DirectionFleche.SudEst6;
                // Sud again takes the wrap-around at both ends of the -90..270 range.
                if (floatTest >= 264.25f || floatTest <= -85.5f)
                    return DirectionFleche.Sud;
                if (floatTest > -85.5f && floatTest < -73.25f)
                    return DirectionFleche.SudOuest6;
                if (floatTest >= -73.25f && floatTest <= -62)
                    return DirectionFleche.SudOuest5;
                if (floatTest > -62 && floatTest < -50.75f)
                    return DirectionFleche.SudOuest4;
                if (floatTest >= -50.75f && floatTest < -39.5f)
                    return DirectionFleche.SudOuest3;
                if (floatTest > -39.5f && floatTest < -28.25f)
                    return DirectionFleche.SudOuest2;
                if (floatTest >= -28.25f && floatTest <= -17)
                    return DirectionFleche.SudOuest1;
                // Anything not matched above lands here, including the band from -17 up to -5.5
                // next to Ouest; for example, -12 returns SudOuest0.
                return DirectionFleche.SudOuest0;
            }
            else
                return DirectionFleche.Aucune;
        }

        /// <summary>
        /// Each pad is handled on its own. A disconnected pad is skipped, so its three fields keep
        /// their old values until it reconnects.
        /// </summary>
        public override void Update(GameTime gameTime)
        {

            if (GamePad.GetState(PlayerIndex.One).IsConnected)
            {
                // The direction must be sampled before the new state is stored.
                // Components update after Main.Update, so DirectionPressedThumbStickDirection
                // compares it against the live stick of the next frame.
                lastDirectionPlayer1 = GetThumbStickDirection(PlayerIndex.One);
                // The current snapshot is copied into the last slot before a new one is read,
                // which keeps exactly one update between the two slots for HasBeenPressed.
                // Swapping these two lines would leave both slots equal, and no release would ever
                // be seen.
                lastGpStatePlayer1 = this.GpStatePlayer1;
                this.GpStatePlayer1 = GamePad.GetState(PlayerIndex.One);
            }

            if (GamePad.GetState(PlayerIndex.Two).IsConnected)
            {
                lastDirectionPlayer2 = GetThumbStickDirection(PlayerIndex.Two);
                lastGpStatePlayer2 = this.GpStatePlayer2;
                this.GpStatePlayer2 = GamePad.GetState(PlayerIndex.Two);
            }


            if (GamePad.GetState(PlayerIndex.Three).IsConnected)
            {
                lastDirectionPlayer3 = GetThumbStickDirection(PlayerIndex.Three);
                lastGpStatePlayer3 = this.GpStatePlayer3;
                this.GpStatePlayer3 = GamePad.GetState(PlayerIndex.Three);
            }


            if (GamePad.GetState(PlayerIndex.Four).IsConnected)
            {
                lastDirectionPlayer4 = GetThumbStickDirection(PlayerIndex.Four);
                lastGpStatePlayer4 = this.GpStatePlayer4;
                this.GpStatePlayer4 = GamePad.GetState(PlayerIndex.Four);
            }
            
            base.Update(gameTime);
        }

    }
}
