/*
 * Declares the gamepad queries the game uses, each keyed by PlayerIndex so one implementation can
 * serve several controllers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    interface IGamepadService
    {
        bool IsPressed(Buttons button, PlayerIndex playerIndex);
        bool HasBeenPressed(Buttons button, PlayerIndex playerIndex);
        Direction GetThumbStickDirection(PlayerIndex playerIndex);
        DirectionFleche GetFlecheThumbStickDirection(PlayerIndex playerIndex);
        /// <summary>
        /// Takes the Direction to test and answers with a bool instead of returning a direction.
        /// </summary>
        bool DirectionPressedThumbStickDirection(PlayerIndex playerIndex, Direction direction);
        float GetThumbStickLeftAngle(PlayerIndex playerIndex);
    }
}
