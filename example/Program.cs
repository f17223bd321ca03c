using System;
using System.Drawing;
using ResourceAssembly;

namespace Example {
    /// <summary>
    ///   Prints a text and an image size from ResTexts, then looks up each name given on the command line.
    /// </summary>
    internal static class Program {
        private static void Main(string[] args) {
            Console.WriteLine("resExportSucceed: " + ResTexts.resExportSucceed);
            Bitmap logo = ResTexts.logo;
            Console.WriteLine("logo: " + logo.Width + "x" + logo.Height);
            foreach (string name in args) {
                object value = ResTexts.ResourceManager.GetObject(name, ResTexts.Culture);
                if (value is string text) {
                    Console.WriteLine(name + ": " + text);
                } else if (value is Bitmap image) {
                    Console.WriteLine(name + ": image " + image.Width + "x" + image.Height);
                } else {
                    Console.WriteLine(name + ": no such resource");
                }
            }
        }
    }
}
