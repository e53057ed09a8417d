/*
 * Declares a single Display call that takes a message string.
 */
namespace ZWLibrary
{
    interface IZWDisplay
    {
        void Display(string msg);
    }
}
