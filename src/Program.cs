/*
 * Starts the game: adds a VirtualGamePad component, runs it, then disposes it.
 */
namespace IxriTia
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Components.Add(new VirtualGamePad(game));
                game.Run();
            }
        }
    }
}
