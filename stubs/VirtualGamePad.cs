// Stand-in for the Xbox 360 controller: an SDL virtual game controller attached inside the
// process, which MonoGame's GamePad.GetState reads like a real pad. The keyboard drives it
// (Enter = Start, Backspace = Back, Z/X/C/V = A/B/X/Y, arrows = left stick, I/J/K/L = right stick,
// W/A/S/D = D-pad, Q/E = shoulders, 1/3 = triggers, F/G = stick clicks). Vibration does nothing.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace IxriTia
{
    public sealed class VirtualGamePad : GameComponent
    {
        /// <summary>
        /// SDL's game controller buttons in order, then its six axes.
        /// </summary>
        public enum Control
        {
            A, B, X, Y, Back, Guide, Start, LeftStick, RightStick, LeftShoulder, RightShoulder,
            DPadUp, DPadDown, DPadLeft, DPadRight,
            LeftStickX, LeftStickY, RightStickX, RightStickY, LeftTrigger, RightTrigger
        }

        private const string Lib = "libSDL2-2.0.so.0";
        private const int ButtonCount = 15;

        [DllImport(Lib)] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Lib)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Lib)] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Lib)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Lib)] private static extern IntPtr SDL_GetError();

        private static readonly Keys[] ButtonKeys = { Keys.Z, Keys.X, Keys.C, Keys.V, Keys.Back, Keys.Home, Keys.Enter,
            Keys.F, Keys.G, Keys.Q, Keys.E, Keys.W, Keys.S, Keys.A, Keys.D };

        private IntPtr joystick;
        private KeyboardState previousKeys;

        // The calls must reach the SDL library that MonoGame loaded: its own copy on x64,
        // Debian's on arm64.
        static VirtualGamePad()
        {
            NativeLibrary.SetDllImportResolver(typeof(VirtualGamePad).Assembly, (name, assembly, path) =>
                name == Lib ? (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) : IntPtr.Zero);
        }

        public VirtualGamePad(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            int index = SDL_JoystickAttachVirtual(1, 6, ButtonCount, 0);
            joystick = index < 0 ? IntPtr.Zero : SDL_JoystickOpen(index);
            if (joystick == IntPtr.Zero)
            {
                Console.WriteLine("VirtualGamePad: " + Marshal.PtrToStringAnsi(SDL_GetError()));
            }
            // The triggers rest at SDL's lowest value.
            Set(Control.LeftTrigger, 0);
            Set(Control.RightTrigger, 0);
            base.Initialize();
        }

        /// <summary>
        /// Sets a button (down above 0.5), a stick axis (-1..1, up and right positive, as
        /// GamePad reports them) or a trigger (0..1).
        /// </summary>
        public void Set(Control control, float value)
        {
            if (joystick == IntPtr.Zero)
            {
                return;
            }
            if (control < Control.LeftStickX)
            {
                SDL_JoystickSetVirtualButton(joystick, (int)control, (byte)(value > 0.5f ? 1 : 0));
                return;
            }
            int axis = control - Control.LeftStickX;
            if (control == Control.LeftStickY || control == Control.RightStickY)
            {
                value = -value;
            }
            if (control >= Control.LeftTrigger)
            {
                value = value * 2 - 1;
            }
            SDL_JoystickSetVirtualAxis(joystick, axis, (short)MathHelper.Clamp(value * 32767, -32768, 32767));
        }

        /// <summary>
        /// Hands on the keys that changed since the last frame, so a held key holds its control
        /// and a control set by Set stays until a key changes it.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            for (int b = 0; b < ButtonCount; b++)
            {
                if (keys.IsKeyDown(ButtonKeys[b]) != previousKeys.IsKeyDown(ButtonKeys[b]))
                {
                    Set((Control)b, keys.IsKeyDown(ButtonKeys[b]) ? 1 : 0);
                }
            }
            Axis(keys, Control.LeftStickX, Keys.Left, Keys.Right);
            Axis(keys, Control.LeftStickY, Keys.Down, Keys.Up);
            Axis(keys, Control.RightStickX, Keys.J, Keys.L);
            Axis(keys, Control.RightStickY, Keys.K, Keys.I);
            Axis(keys, Control.LeftTrigger, Keys.None, Keys.D1);
            Axis(keys, Control.RightTrigger, Keys.None, Keys.D3);
            previousKeys = keys;
            base.Update(gameTime);
        }

        private void Axis(KeyboardState keys, Control control, Keys negative, Keys positive)
        {
            if (keys.IsKeyDown(negative) != previousKeys.IsKeyDown(negative) || keys.IsKeyDown(positive) != previousKeys.IsKeyDown(positive))
            {
                Set(control, (keys.IsKeyDown(positive) ? 1 : 0) - (keys.IsKeyDown(negative) ? 1 : 0));
            }
        }
    }
}
