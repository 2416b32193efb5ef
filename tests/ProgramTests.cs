/*
 * Runs the built program as a separate dotnet process with one environment variable set, then
 * checks its standard output line by line while driving its standard input.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Sys.Tests
{
    public class ProgramTests
    {
        static Process Start(string name, string value)
        {
            // Single throws unless exactly one ProgramDir metadata entry exists.
            string dir = typeof(ProgramTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .Single(a => a.Key == "ProgramDir").Value;
            // Both streams are redirected so tests can read output and send keys.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(dir, "Sys.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            info.Environment[name] = value;
            return Process.Start(info);
        }

        [Fact]
        public void PrintsEachChannelsVoltageBlockAfterBlockUntilAKey()
        {
            using Process program = Start("USB3106_AI_VOLTS", "1.5,-2.25,12.5,3.125");
            Assert.Equal("Range: -10 V to 10 V", program.StandardOutput.ReadLine());
            Assert.StartsWith("Acquiring.", program.StandardOutput.ReadLine());
            // The third value, 12.5, is expected as 10.0000, the top of the printed range; F4
            // gives four decimals, and each line ends with a space.
            string expected = string.Format("CH0={0:F4}V CH1={1:F4}V CH2={2:F4}V CH3={3:F4}V ", 1.5, -2.25, 10.0, 3.125);
            Assert.Equal(expected, program.StandardOutput.ReadLine());
            Assert.Equal(expected, program.StandardOutput.ReadLine());
            // Flush pushes the key to the process at once.
            program.StandardInput.Write('q');
            program.StandardInput.Flush();
            // Draining output keeps the process from blocking on a full pipe.
            program.StandardOutput.ReadToEnd();
            Assert.True(program.WaitForExit(10000));
            Assert.Equal(0, program.ExitCode);
        }

        [Fact]
        public void SaysTheCardCouldNotBeOpenedWhenNoneIsPlugged()
        {
            using Process program = Start("USB3106_CARDS", "0");
            // Closing input answers the key prompt with end of input.
            program.StandardInput.Close();
            string output = program.StandardOutput.ReadToEnd();
            Assert.True(program.WaitForExit(10000));
            Assert.Equal("USB3106 card 0 could not be opened. Press any key to quit." + Environment.NewLine, output);
        }
    }
}
