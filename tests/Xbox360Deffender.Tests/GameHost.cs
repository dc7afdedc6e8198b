// Runs one Game1 for the whole test run on a thread of its own, with two virtual pads, and runs
// the tests' code on that thread between two frames, as the game's own components run.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Microsoft.Xna.Framework;
using VirtualGamepad;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Xbox360Deffender.Tests
{
    static class GameHost
    {
        public static readonly string StorageDir = Path.Combine(Path.GetTempPath(), "Xbox360Deffender.Tests." + Environment.ProcessId);
        static readonly ConcurrentQueue<Action> work = new ConcurrentQueue<Action>();
        static long frame, drawn;
        static bool padsAttached;
        static Thread thread;
        static Exception startError;

        class Driver : DrawableGameComponent
        {
            public Driver(Game game) : base(game) { }

            public override void Draw(GameTime gameTime)
            {
                Interlocked.Increment(ref drawn);
            }

            public override void Update(GameTime gameTime)
            {
                if (!padsAttached)
                    padsAttached = VirtualPads.Attach(2);
                Action action;
                while (work.TryDequeue(out action))
                    action();
                Interlocked.Increment(ref frame);
            }
        }

        static void Start()
        {
            lock (work)
            {
                if (thread != null)
                    return;
                Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", StorageDir);
                thread = new Thread(() =>
                {
                    try
                    {
                        Game1 game = new Game1();
                        game.Components.Add(new Driver(game));
                        game.Run();
                    }
                    catch (Exception e) { startError = e; }
                });
                thread.IsBackground = true;
                thread.Start();
            }
            Frames(30);
        }

        /// <summary>Waits until the game has run n more frames.</summary>
        public static void Frames(int n)
        {
            if (thread == null)
                Start();
            long target = Interlocked.Read(ref frame) + n;
            DateTime limit = DateTime.Now.AddSeconds(60 + n);
            while (Interlocked.Read(ref frame) < target)
            {
                if (startError != null)
                    throw new Exception("The game stopped", startError);
                if (DateTime.Now > limit)
                    throw new TimeoutException("The game ran no frame");
                Thread.Sleep(1);
            }
        }

        public static T Run<T>(Func<T> f)
        {
            T result = default(T);
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            if (thread == null)
                Start();
            work.Enqueue(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            for (int i = 0; !done.Wait(100); i++)
                if (startError != null || i > 1200)
                    throw new TimeoutException("The game thread did not run the test's code", startError);
            if (error != null)
                throw new Exception("On the game thread", error);
            return result;
        }

        public static void Run(Action a)
        {
            Run(() => { a(); return 0; });
        }

        /// <summary>Down, then up a few frames later: the game's HasBeenPressed fires on the release.</summary>
        public static void Press(int pad, string button)
        {
            Hold(pad, button, true);
            Hold(pad, button, false);
        }

        public static void Hold(int pad, string button, bool down)
        {
            Run(() => VirtualPads.SetButton(pad, button, down));
            Seen();
        }

        /// <summary>
        /// The pads are read once a tick, and a tick that catches up runs several frames, so waits
        /// for a whole tick (which ends in one draw) before the 3 frames.
        /// </summary>
        static void Seen()
        {
            long target = Interlocked.Read(ref drawn) + 2;
            while (Interlocked.Read(ref drawn) < target)
                Frames(1);
            Frames(3);
        }

        /// <summary>A new character's save, as the character screen makes it.</summary>
        public static SauvegardePlayer NewSave(TypePerso type, string name)
        {
            SauvegardePlayer save = new SauvegardePlayer();
            save.type = type;
            save.SetNewPlayer();
            save.nomPerso = name;
            return save;
        }

        /// <summary>
        /// Starts a game through Main's own LoadGame step, as when every player has locked a
        /// character on the character screen, and waits until the monsters are loaded. An earlier
        /// test's players leave their zones first, as on quitting, and a new character's info page
        /// is closed, as A on it does.
        /// </summary>
        public static void StartGame(params SauvegardePlayer[] saves)
        {
            Run(() =>
            {
                if (Monde.player1 != null)
                    Monde.RetirrerPlayer();
                SelectionPersoScreen screen = new SelectionPersoScreen(Main.LargeurHauteurScreen);
                screen.nbPlayer = saves.Length;
                screen.player1Conected = true;
                screen.persoP1 = saves[0];
                if (saves.Length > 1)
                {
                    screen.player2Conected = true;
                    screen.persoP2 = saves[1];
                }
                Main.selectionPersoMenu = screen;
                Main.etat = EtatMain.LoadGame;
            });
            Frames(2);
            while (Run(() => Main.etat != EtatMain.Running || Monde.LoadMonstres))
                Frames(1);
            Run(() => { Monde.ShowInfo = false; Monde.menuPause.visible = false; });
        }

        public static void Stick(int pad, float x, float y)
        {
            Run(() => { VirtualPads.SetAxis(pad, "LeftX", x); VirtualPads.SetAxis(pad, "LeftY", y); });
            Seen();
        }
    }
}
