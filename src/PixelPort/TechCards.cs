namespace PixelPort
{
    public static class TechCards
    {

        /// <summary>
        /// Registers nothing: the mod has no tech card of its own. The tech cards it offers are
        /// base-game ones that MainModule makes obtainable and gives new portraits.
        /// </summary>
        public static void Init()
        {
        }
    }
}
