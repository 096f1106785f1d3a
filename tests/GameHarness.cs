using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

// Two Games at once can't both get a graphics device.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IxriTia.Tests
{
    /// <summary>
    /// The real Game1 joined as Program.Main joins it, with the controller stand-in, run frame by
    /// frame through its own Update and Draw at 60 frames a second of game time. Saves go to a
    /// temporary folder.
    /// </summary>
    public sealed class GameHarness : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly TimeSpan Step = TimeSpan.FromTicks(166667);
        private static readonly MethodInfo UpdateMethod = typeof(Game).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly MethodInfo DrawMethod = typeof(Game).GetMethod("Draw", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly Game1 Game;
        public readonly VirtualGamePad Pad;
        public readonly string DataHome;
        private readonly object platform;
        private readonly MethodInfo pumpEvents;
        private TimeSpan total;

        public GameHarness(bool bought = false, Action<string> beforeStart = null)
        {
            DataHome = Path.Combine(Path.GetTempPath(), "ixritia-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            beforeStart?.Invoke(SaveFolder);
            // MonoGame leaves its sound system marked as started after a Game is disposed.
            typeof(SoundEffect).GetField("_systemState", Any).SetValue(null, 0);
            Guide.SimulateTrialMode = !bought;
            ResetPublicVariables();
            Game = new Game1();
            Pad = new VirtualGamePad(Game);
            Game.Components.Add(Pad);
            Game.RunOneFrame();
            platform = typeof(Game).GetField("Platform", Any).GetValue(Game);
            pumpEvents = platform.GetType().GetMethod("SdlRunLoop", Any);
            Frames(2);
        }

        /// <summary>
        /// Gives GamePublicVariables the values a new process starts with, read from a second copy
        /// of the game's assembly, so that no test sees what an earlier one left there.
        /// </summary>
        private static void ResetPublicVariables()
        {
            AssemblyLoadContext context = new AssemblyLoadContext(null, true);
            Type fresh = context.LoadFromAssemblyPath(typeof(GamePublicVariables).Assembly.Location).GetType(typeof(GamePublicVariables).FullName);
            foreach (FieldInfo field in typeof(GamePublicVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                object value = fresh.GetField(field.Name).GetValue(null);
                field.SetValue(null, value is Array array ? array.Clone() : field.FieldType.IsInstanceOfType(value) ? value : null);
            }
            context.Unload();
        }

        public string SaveFolder
        {
            get { return Path.Combine(DataHome, "IxriTia", "GravitonSaveGame"); }
        }

        public Game1.GameState State
        {
            get { return Get<Game1.GameState>("currentState"); }
        }

        public void Frames(int count, bool drawing = true)
        {
            for (int i = 0; i < count; i++)
            {
                pumpEvents.Invoke(platform, null);
                total += Step;
                GameTime time = new GameTime(total, Step);
                UpdateMethod.Invoke(Game, new object[] { time });
                if (drawing)
                {
                    DrawMethod.Invoke(Game, new object[] { time });
                }
            }
        }

        public void Seconds(double seconds, bool drawing = true)
        {
            Frames((int)(seconds * 60), drawing);
        }

        /// <summary>
        /// Holds a control for a few frames, then lets it go.
        /// </summary>
        public void Press(VirtualGamePad.Control control, int frames = 3)
        {
            Pad.Set(control, 1);
            Frames(frames);
            Pad.Set(control, 0);
            Frames(3);
        }

        /// <summary>
        /// Splash, "press Start", the set-up load and, in a trial, the trial screen: the main menu.
        /// </summary>
        public void ToMainMenu()
        {
            Seconds(7.5, false);
            Press(VirtualGamePad.Control.Start);
            Seconds(2.5, false);
            if (State == Game1.GameState.StateTrialMode)
            {
                Press(VirtualGamePad.Control.A);
            }
        }

        /// <summary>
        /// Moves the main menu down to an entry and selects it.
        /// </summary>
        public void MainMenu(int option)
        {
            for (int i = 0; i < option; i++)
            {
                Press(VirtualGamePad.Control.DPadDown);
            }
            Press(VirtualGamePad.Control.A);
        }

        /// <summary>
        /// Kills every ship of the flying wave and stops its clock, then runs two frames, in which
        /// the game's own check ends the wave.
        /// </summary>
        public void EndWave(bool drawing = true)
        {
            GameObject[] ships = Get<GameObject[]>("esShipObject");
            for (int s = 0; s < Get<int>("esNumberInCombo"); s++)
            {
                ships[s].alive = false;
            }
            Put("timedLevel", false);
            Frames(2, drawing);
        }

        public T Get<T>(string field)
        {
            return (T)Field(field).GetValue(Game);
        }

        public void Put(string field, object value)
        {
            Field(field).SetValue(Game, value);
        }

        public object Call(string method, params object[] arguments)
        {
            return typeof(Game1).GetMethod(method, Any).Invoke(Game, arguments);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Game1).GetField(name, Any) ?? throw new ArgumentException(name);
        }

        public void Dispose()
        {
            Game.Dispose();
            Guide.SimulateTrialMode = true;
            try
            {
                Directory.Delete(DataHome, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
