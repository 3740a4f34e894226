// Stand-in for the maker's registration (licence) step, whose rules are not in this project.
// It refuses every code: CreatFile always answers "0", so registration never succeeds.
namespace USBApp1
{
    public static class DESEncrypt
    {
        /// <summary>
        /// Would store the registration code and answer "1" on success; this stand-in answers "0".
        /// </summary>
        public static string CreatFile(string code)
        {
            return "0";
        }
    }
}
