// Stand-in for the parking control unit, a device on a serial cable that is not here.
// It only keeps the unit's EEPROM image (16 x 16 cells of two hex digits) in a plain text file
// beside the program, first copied from the initial image shipped beside this file.
using System.IO;
using System.Linq;

namespace Sirius
{
    public static class ControlUnit
    {
        private static readonly string Folder = Path.GetDirectoryName(typeof(ControlUnit).Assembly.Location);

        public static string ImagePath
        {
            get { return Path.Combine(Folder, "ControlUnit_image.txt"); }
        }

        /// <summary>
        /// A copy of the EEPROM image
        /// </summary>
        public static string[,] ReadImage()
        {
            if (!File.Exists(ImagePath))
            {
                File.Copy(Path.Combine(Folder, "ControlUnit_initial_image.txt"), ImagePath);
            }
            string[] rows = File.ReadAllLines(ImagePath);
            string[,] image = new string[16, 16];
            for (int i = 0; i < 16; i++)
            {
                string[] cells = rows[i].Split(' ');
                for (int j = 0; j < 16; j++)
                {
                    image[i, j] = cells[j];
                }
            }
            return image;
        }

        /// <summary>
        /// Stores the EEPROM image
        /// </summary>
        public static void WriteImage(string[,] image)
        {
            File.WriteAllLines(ImagePath, Enumerable.Range(0, 16)
                .Select(i => string.Join(" ", Enumerable.Range(0, 16).Select(j => image[i, j]))));
        }
    }
}
