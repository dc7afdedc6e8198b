// Stand-in for the game controller: a .NET startup hook (DOTNET_STARTUP_HOOKS=.../VirtualGamepad.dll)
// that attaches VIRTUAL_GAMEPADS virtual pads (1 by default, up to 4) once the game has initialised
// SDL's game controllers, then runs the commands read from the file or named pipe VIRTUAL_GAMEPAD_INPUT.
using System;
using System.IO;
using System.Threading;
using VirtualGamepad;

internal class StartupHook
{
    public static void Initialize()
    {
        var thread = new Thread(Run) { IsBackground = true, Name = "VirtualGamepad" };
        thread.Start();
    }

    static void Run()
    {
        try
        {
            if (!int.TryParse(Environment.GetEnvironmentVariable("VIRTUAL_GAMEPADS"), out int count))
                count = 1;
            while (!VirtualPads.Attach(count))
                Thread.Sleep(50);

            string input = Environment.GetEnvironmentVariable("VIRTUAL_GAMEPAD_INPUT");
            if (string.IsNullOrEmpty(input))
                return;
            // A named pipe is opened again after each writer closes it; a plain file is read once.
            bool again;
            do
            {
                using var stream = new FileStream(input, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                again = !stream.CanSeek;
                using var reader = new StreamReader(stream);
                string line;
                while ((line = reader.ReadLine()) != null)
                    VirtualPads.Execute(line);
            } while (again);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("VirtualGamepad: " + e.Message);
        }
    }
}
