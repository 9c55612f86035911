namespace CalraVo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Run blocks until the game exits; disposing then releases the game's resources.
            using (var game = new Game1())
                game.Run();
        }
    }
}
