/*
 * Declares an empty File class in the LegacySystem.IO namespace, with no members.
 */
using System.IO;

namespace LegacySystem.IO
{
    public class File
    {
    }
}
