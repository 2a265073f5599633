/*
 * Runs other assemblies' entry points with the console redirected and checks the captured text,
 * and one test also calls a private static method by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        private static string Run(string assemblyName)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            // A single newline is supplied so that a program waiting for one line of input can
            // finish instead of blocking.
            Console.SetIn(new StringReader("\n"));
            Console.SetOut(output);
            try
            {
                // Main receives an empty argument array, and the finally block restores the
                // console even if it throws.
                Assembly.Load(assemblyName).EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            // Line endings are normalized so that expectations written with \n also match on
            // Windows.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void MyReportsEachDelegateStep()
        {
            string output = Run("My");
            string report = "работает функция Report. Итоговое значение str = ";
            string stars = new string('*', 28);
            Assert.Contains(report + new string('#', 23) + "1\n", output);
            Assert.Contains(report + stars + "2" + stars + "3\n", output);
            Assert.Contains("работает статическая функция\n", output);
            Assert.Contains(report + new string('~', 28) + "51\n", output);
        }

        [Fact]
        public void Delegate2PrintsSquareOfTen()
        {
            Assert.Equal("100\n", Run("Delegate2"));
        }

        [Fact]
        public void SquareDoesNotOverflowAboveInt()
        {
            MethodInfo square = Assembly.Load("Delegate2").GetType("Delegate2.Program")
                .GetMethod("Square", BindingFlags.NonPublic | BindingFlags.Static);
            // 46341 squared is 2147488281, which is above int.MaxValue (2147483647), so the result
            // must come back as a decimal of that value.
            Assert.Equal(2147488281m, square.Invoke(null, new object[] { 46341 }));
        }
    }
}
