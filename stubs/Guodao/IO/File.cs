// Stand-in for the maker's "Guodao" helper library: file helpers.
namespace Guodao.IO
{
    public class File
    {
        public static void CreateFileDirectory(string path)
        {
            System.IO.Directory.CreateDirectory(path);
        }
    }
}
