/*
 * Prints the App icon's size and two localized strings, then prints each later argument looked up
 * as a resource name. The first argument, when given, sets the culture that every lookup below
 * uses.
 */
using System;
using System.Globalization;
using UI_Main.Resources;

namespace LocResExample {
    // Usage: LocResExample [culture [name ...]]
    internal static class Program {
        private static void Main(string[] args) {
            if (args.Length > 0) {
                LocRes.Culture = new CultureInfo(args[0]);
            }

            var icon = LocRes.App;
            Console.WriteLine("App icon: {0}x{1}", icon.Width, icon.Height);
            Console.WriteLine("ANTI_VIRUS: {0}", LocRes.ANTI_VIRUS);
            Console.WriteLine("FIREWALL: {0}", LocRes.FIREWALL);

            for (int i = 1; i < args.Length; i++) {
                // GetObject returns null for an unknown name, which selects the "No resource is
                // named" message.
                object value = LocRes.ResourceManager.GetObject(args[i], LocRes.Culture);
                Console.WriteLine(value != null ? args[i] + ": " + value : "No resource is named " + args[i] + ".");
            }
        }
    }
}
