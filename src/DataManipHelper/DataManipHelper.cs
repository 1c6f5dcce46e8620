using System;

namespace DataManipHelper
{
    public class DataManipHelper
    {
        /// <summary>
        /// Saves a byte array array to a file.
        /// </summary>
        /// <param name="outFile">The file to save to.</param>
        /// <param name="outBits">The data to save.</param>
        /// <param name="length">The length of the data</param>
        public static void SaveImageDataToFile(string outFile, byte[] outBits, int length)
        {
            // FileMode.Create overwrites an existing file, so a shorter write leaves no trailing
            // bytes from the old contents.
            System.IO.FileStream outStream = new System.IO.FileStream(outFile,System.IO.FileMode.Create,System.IO.FileAccess.Write);
            // Only the first length bytes are written, so length must not exceed outBits.Length.
            outStream.Write(outBits, 0, length);
            outStream.Close();
        }

        /// <summary>
        /// Loads a image's data from a specified file
        /// </summary>
        /// <param name="inFile">The file to read image data from, this should be a jpeg file</param>
        /// <param name="imageData">The data from the specified file</param>
        /// <param name="length">The length of the data</param>
        public static void LoadImageDataFromFile(string inFile, out byte[] imageData, out int length)
        {
            System.IO.FileStream inStream = new System.IO.FileStream(inFile,System.IO.FileMode.Open,System.IO.FileAccess.Read);
            imageData = new byte[inStream.Length];
            // The length is cast to int, so files of 2 GB or more cannot be represented here.
            length = (int)inStream.Length;
            // A single Read call is relied on to fill the whole buffer and its return value is not
            // checked.
            inStream.Read(imageData, 0, length);
            inStream.Close();
        }
    }
}
