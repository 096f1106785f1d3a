using System;

namespace GravtonAI
{
#if WINDOWS || XBOX
    static class GameBootstrapper
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
#if WINDOWS
        [STAThread]
#endif
        static void Main(string[] args)
        {
            using (IxriTia.Game1 game = new IxriTia.Game1())
            {
                game.Run();
            }
        }
    }
#endif
}
