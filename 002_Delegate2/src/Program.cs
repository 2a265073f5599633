/*
 * Wraps Square in the delegate and prints 100 for input 10.
 */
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
            // Leading 1m makes both multiplications decimal, so squares past the int range do not
            // overflow.
            return 1m * n * n;
        }
    }
}
