/*
 * Declares an internal Coffee class whose constructor takes a nested BrewStrength value and an
 * amount.
 */
namespace Shared
{
    internal class Coffee
    {
        public Coffee(BrewStrength strength, double amount)
        {
        }

        public enum BrewStrength
        {
            Andy,
            Weak,
            Medium,
            Strong,
            Geek
        }
    }
}
