/*
 * Holds a file's name, relative path and full path as three independently settable strings.
 */
namespace AldaVio.HelperClasses
{
    class MyFileInfo
    {

        public string fileName { get; set; }

        public string relPath { get; set; }

        public string fullPath { get; set; }

        public MyFileInfo() { }
    }
}
