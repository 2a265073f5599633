using System;

namespace Delegate2
{
    class Program
    {
        static void Main(string[] args)
        {
            Operation<decimal, int> operation = new Operation<decimal, int>(Square);
            Console.WriteLine(operation.Invoke(10));
            Console.Read();
        }

        static decimal Square(int n)
        {
            // The multiplication is done in int and only then widened to decimal, so it overflows
            // silently above 46340.
            return n * n;
        }
    }
}
