/*
 * Reads semicolon-separated runs from standard input, sorts them by the key in the first argument,
 * and prints each with its workout-type number and custom fields. When a second argument is given,
 * its full path is stored in the current user's registry before any input is read, so every later
 * workout-type lookup comes after that write.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using PCRunLog;

// Reads runs from standard input, one a line: date;minutes;distance;workout type;custom fields
// Arguments: a sort key (year, month, duration, distance or date), then optionally a database file.
class Program
{
    static void Main(string[] args)
    {
        if (args.Length > 1)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\ZENVETEC\PCRunLog1.4"))
            {
                // GetFullPath resolves a relative name such as data.xml against the current
                // directory before it is stored.
                rk.SetValue("DbPath", Path.GetFullPath(args[1]));
            }
        }

        ArrayList runs = new ArrayList();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] f = line.Split(';');
            RunData run = new RunData();
            run.theDateTime = DateTime.Parse(f[0], CultureInfo.InvariantCulture);
            run.iDuration = int.Parse(f[1]);
            run.dDistance = decimal.Parse(f[2], CultureInfo.InvariantCulture);
            run.sType = f[3];
            // A line with fewer than five fields throws at f[4], and a malformed date or number
            // throws from Parse.
            run.sCustom = f[4];
            // args[0] is only read here, so empty input with no arguments ends without error.
            run.ssort = args[0];
            run.genCustomArrayList();
            runs.Add(run);
        }
        // Array sorting is unstable, so runs that compare equal may not keep their input order.
        runs.Sort();

        foreach (RunData run in runs)
        {
            Console.WriteLine("{0:yyyy-MM-dd} {1} min {2} {3} ({4}) [{5}]", run.theDateTime, run.iDuration,
                run.dDistance.ToString(CultureInfo.InvariantCulture), run.sType, XDoc.GetWorkoutType(run.sType),
                string.Join(", ", (string[])run.customArray.ToArray(typeof(string))));
        }
    }
}
