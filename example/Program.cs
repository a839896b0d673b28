/*
 * Prints one console line per command-line argument, treating each argument as a resource name.
 * The line shows what GetImage gives (the picture size, null, or its exception message), then what
 * GetObject gives (the stream length or a not-found note).
 */
using System;
using System.Drawing;
using System.IO;

namespace Talvafen.Ticket
{
    /// <summary>
    /// Prints what AppResource gives for each resource name on the command line.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (string name in args)
            {
                string image;
                try
                {
                    // A using block skips disposal of a null reference, so a null picture reaches
                    // the check below.
                    using (Image picture = AppResource.GetImage(name))
                        image = picture == null ? "null" : picture.Width + " x " + picture.Height;
                }
                catch (Exception ex)
                {
                    image = ex.Message;
                }
                string data;
                using (Stream stream = AppResource.GetObject(name))
                    data = stream == null ? "no such resource" : stream.Length + " bytes";
                Console.WriteLine(name + ": GetImage " + image + "; GetObject " + data);
            }
        }
    }
}
