/*
 * Static access point to Game.Services, keyed by typeof(T). The Game setter must run before Add or
 * Get, and Get returns null for an unregistered type.
 */
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    static class ServiceHelper
    {
        private static Game game;

        public static Game Game
        {
            set { game = value; }
        }

        public static void Add<T>(T service) where T : class
        {
            game.Services.AddService(typeof(T), service);
        }

        public static T Get<T>() where T : class
        {
            return game.Services.GetService(typeof(T)) as T;
        }
    }
}
