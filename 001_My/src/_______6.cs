/*
 * Binds one parameterless delegate type, in turn, to instance methods of two First objects, to a
 * static method, and to both its own and an inherited method of a Second object. Each call prints
 * a trace line and changes only the string held by the object the delegate was bound to.
 */
using System;
using My;

namespace My
{
    internal class First
    {
        /// <summary>
        /// Protected so that Second.fun5 can append to the same string.
        /// </summary>
        protected string str = "";
        public First(string s)
        { str = s; }
        public void fun1()
        {
            Console.Write("работает fun1\n");
            str += "1";
        }
        public void fun2()
        {
            Console.Write("работает fun2\n");
            // Wraps "2" in two copies of the old value; for example, "ab" becomes "ab2ab".
            str = str + "2" + str;
        }
        public void fun3()
        {
            Console.Write("работает fun3\n");
            str += "3";
        }
        public static void funStatic()
        {
            Console.Write("работает статическая функция\n");
        }
        public void Report()
        {
            Console.Write("работает функция Report. Итоговое значение str = " + str + "\n");
        }
    }
    internal class Second : First
    {
        public Second(string str) : base(str) { }
        public void fun5()
        {
            Console.Write("работает fun5 класса Second\n");
            str += "5";
        }
    }
    public delegate void Del();
}

namespace Delegate6
{
    class Program
    {
        public static void Main(string[] args)
        {
            string str = "#######################";
            First f1 = new First(str);
            // The delegate captures f1 as its target, so de() changes f1.str.
            Del de = f1.fun1;
            de();
            de = f1.Report;
            de();

            // Reassigning the local leaves f1.str untouched, because strings are immutable.
            str = "****************************";
            First f2 = new First(str);
            de = f2.fun2;
            de();
            de = f2.Report;
            de();
            de = f2.fun3;
            de();
            de = f2.Report;
            de();
            Del de3 = First.funStatic;
            de3();
            Console.WriteLine();

            str = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
            Second s1 = new Second(str);
            Del de2 = s1.fun5;
            de2();
            de2 = s1.Report;
            de2();
            // The inherited fun1 runs on s1, so its string gains "5" and then "1".
            de2 = s1.fun1;
            de2();
            de2 = s1.Report;
            de2();
            Console.ReadLine();
        }
    }
}
