// Stand-in for the game controller: attaches SDL virtual game controllers to the SDL library that
// MonoGame already loaded, so MonoGame's own GamePad.GetState sees connected pads, and sets their
// buttons, sticks and triggers from code or from one-line text commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace VirtualGamepad
{
    public static unsafe class VirtualPads
    {
        const uint SDL_INIT_GAMECONTROLLER = 0x2000;
        const int SDL_JOYSTICK_TYPE_GAMECONTROLLER = 1;
        const int PressMilliseconds = 100;

        // SDL's game-controller button numbers; a virtual game controller maps button i to these.
        static readonly Dictionary<string, int> ButtonNumbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "A", 0 }, { "B", 1 }, { "X", 2 }, { "Y", 3 }, { "Back", 4 }, { "BigButton", 5 }, { "Guide", 5 },
            { "Start", 6 }, { "LeftStick", 7 }, { "RightStick", 8 }, { "LeftShoulder", 9 }, { "RightShoulder", 10 },
            { "DPadUp", 11 }, { "DPadDown", 12 }, { "DPadLeft", 13 }, { "DPadRight", 14 },
        };

        static readonly Dictionary<string, int> AxisNumbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "LeftX", 0 }, { "LeftY", 1 }, { "RightX", 2 }, { "RightY", 3 }, { "LeftTrigger", 4 }, { "RightTrigger", 5 },
        };

        static readonly object Gate = new object();
        static readonly List<IntPtr> Pads = new List<IntPtr>();
        static IntPtr sdl;
        static delegate* unmanaged<uint, uint> WasInit;
        static delegate* unmanaged<int, int, int, int, int> AttachVirtual;
        static delegate* unmanaged<int, IntPtr> JoystickOpen;
        static delegate* unmanaged<IntPtr, int, short, int> SetVirtualAxis;
        static delegate* unmanaged<IntPtr, int, byte, int> SetVirtualButton;
        static delegate* unmanaged<IntPtr> GetError;

        /// <summary>
        /// Attaches virtual pads until <paramref name="count"/> (1 to 4) are attached. Returns false
        /// while the game has not loaded SDL or initialised its game-controller subsystem.
        /// </summary>
        public static bool Attach(int count)
        {
            count = Math.Clamp(count, 1, 4);
            lock (Gate)
            {
                if (!FindSdl() || WasInit(SDL_INIT_GAMECONTROLLER) == 0)
                    return false;
                while (Pads.Count < count)
                {
                    int index = AttachVirtual(SDL_JOYSTICK_TYPE_GAMECONTROLLER, 6, 15, 0);
                    if (index < 0)
                        throw new InvalidOperationException("SDL_JoystickAttachVirtual failed: " + Error());
                    IntPtr joystick = JoystickOpen(index);
                    if (joystick == IntPtr.Zero)
                        throw new InvalidOperationException("SDL_JoystickOpen failed: " + Error());
                    Pads.Add(joystick);
                }
                return true;
            }
        }

        /// <summary>Holds (down) or releases a button, by MonoGame Buttons name (Guide = BigButton).</summary>
        public static void SetButton(int pad, string button, bool down)
        {
            if (button == null || !ButtonNumbers.TryGetValue(button, out int number))
                throw new ArgumentException("unknown button '" + button + "'", nameof(button));
            lock (Gate)
                Check(SetVirtualButton(Pad(pad), number, (byte)(down ? 1 : 0)));
        }

        /// <summary>
        /// Sets an axis as MonoGame reports it: sticks -1..1 with Y up positive, triggers 0..1.
        /// </summary>
        public static void SetAxis(int pad, string axis, float value)
        {
            if (axis == null || !AxisNumbers.TryGetValue(axis, out int number))
                throw new ArgumentException("unknown axis '" + axis + "'", nameof(axis));
            float raw;
            if (number >= 4)
                raw = -32768f + Math.Clamp(value, 0f, 1f) * 65535f; // SDL triggers rest at the axis minimum
            else
            {
                value = Math.Clamp(value, -1f, 1f);
                if (number == 1 || number == 3)
                    value = -value; // SDL's Y axes point down, MonoGame's up
                raw = value < 0 ? value * 32768f : value * 32767f;
            }
            lock (Gate)
                Check(SetVirtualAxis(Pad(pad), number, (short)MathF.Round(raw)));
        }

        /// <summary>
        /// Runs one command: press|down|up [pad] Button, stick [pad] left|right X Y,
        /// trigger [pad] left|right V, wait MS. Pad 1 to 4, default 1. Blank lines and lines
        /// starting with # are ignored; bad lines are reported on stderr and skipped.
        /// </summary>
        public static void Execute(string commandLine)
        {
            string[] t = (commandLine ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (t.Length == 0 || t[0][0] == '#')
                return;
            try
            {
                string verb = t[0].ToLowerInvariant();
                int at = 1;
                int pad = 1;
                if (verb != "wait" && t.Length > 1 && int.TryParse(t[1], NumberStyles.None, CultureInfo.InvariantCulture, out pad))
                    at = 2;
                else
                    pad = 1;
                int args = t.Length - at;

                if (verb == "press" && args == 1)
                {
                    SetButton(pad, t[at], true);
                    Thread.Sleep(PressMilliseconds);
                    SetButton(pad, t[at], false);
                }
                else if (verb == "down" && args == 1)
                    SetButton(pad, t[at], true);
                else if (verb == "up" && args == 1)
                    SetButton(pad, t[at], false);
                else if (verb == "stick" && args == 3 && Side(t[at]) != null)
                {
                    float x = Number(t[at + 1]), y = Number(t[at + 2]);
                    SetAxis(pad, Side(t[at]) + "X", x);
                    SetAxis(pad, Side(t[at]) + "Y", y);
                }
                else if (verb == "trigger" && args == 2 && Side(t[at]) != null)
                    SetAxis(pad, Side(t[at]) + "Trigger", Number(t[at + 1]));
                else if (verb == "wait" && args == 1)
                    Thread.Sleep(int.Parse(t[1], NumberStyles.None, CultureInfo.InvariantCulture));
                else
                    throw new FormatException("unknown command");
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidOperationException)
            {
                Console.Error.WriteLine("VirtualGamepad: skipped '" + commandLine + "': " + e.Message);
            }
        }

        static string Side(string word)
        {
            if (string.Equals(word, "left", StringComparison.OrdinalIgnoreCase)) return "Left";
            if (string.Equals(word, "right", StringComparison.OrdinalIgnoreCase)) return "Right";
            return null;
        }

        static float Number(string word)
        {
            return float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static IntPtr Pad(int pad)
        {
            if (pad < 1 || pad > Pads.Count)
                throw new ArgumentOutOfRangeException(nameof(pad), "pad " + pad + " is not attached (" + Pads.Count + " attached)");
            return Pads[pad - 1];
        }

        static void Check(int result)
        {
            if (result < 0)
                throw new InvalidOperationException("SDL: " + Error());
        }

        static string Error()
        {
            return Marshal.PtrToStringUTF8(GetError()) ?? "";
        }

        // Binds to the libSDL2 the process has already mapped (MonoGame's own copy on x86-64, the
        // system's on arm64), never loading one of its own: a second SDL would not be the one the
        // game reads. Opening the mapped file's path returns the loaded library's handle.
        static bool FindSdl()
        {
            if (sdl != IntPtr.Zero)
                return true;
            if (!OperatingSystem.IsLinux())
                return false;
            string path = null;
            foreach (string line in File.ReadLines("/proc/self/maps"))
            {
                int slash = line.IndexOf('/');
                if (slash >= 0 && Path.GetFileName(line.Substring(slash)).StartsWith("libSDL2-2.0.so", StringComparison.Ordinal))
                {
                    path = line.Substring(slash);
                    break;
                }
            }
            if (path == null || !NativeLibrary.TryLoad(path, out IntPtr handle))
                return false;
            WasInit = (delegate* unmanaged<uint, uint>)NativeLibrary.GetExport(handle, "SDL_WasInit");
            AttachVirtual = (delegate* unmanaged<int, int, int, int, int>)NativeLibrary.GetExport(handle, "SDL_JoystickAttachVirtual");
            JoystickOpen = (delegate* unmanaged<int, IntPtr>)NativeLibrary.GetExport(handle, "SDL_JoystickOpen");
            SetVirtualAxis = (delegate* unmanaged<IntPtr, int, short, int>)NativeLibrary.GetExport(handle, "SDL_JoystickSetVirtualAxis");
            SetVirtualButton = (delegate* unmanaged<IntPtr, int, byte, int>)NativeLibrary.GetExport(handle, "SDL_JoystickSetVirtualButton");
            GetError = (delegate* unmanaged<IntPtr>)NativeLibrary.GetExport(handle, "SDL_GetError");
            sdl = handle;
            return true;
        }
    }
}
