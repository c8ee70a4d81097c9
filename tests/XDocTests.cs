/*
 * Checks workout-type lookup against the Database.xml beside the test binaries, expecting 0 to 2
 * for known names and -1 for an unknown one.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace PCRunLog.Tests
{
    public class XDocTests
    {
        [Fact]
        public void LooksUpWorkoutTypesInTheRecordedDatabase()
        {
            // Writes the same registry value that Program sets, before any lookup.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\ZENVETEC\PCRunLog1.4"))
            {
                rk.SetValue("DbPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database.xml"));
            }

            Assert.Equal(0, XDoc.GetWorkoutType("AFP"));
            Assert.Equal(1, XDoc.GetWorkoutType("Test"));
            Assert.Equal(2, XDoc.GetWorkoutType("Workout"));
            Assert.Equal(-1, XDoc.GetWorkoutType("Tempo"));
        }
    }
}
