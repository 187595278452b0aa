// Stand-ins for the UnityScript runtime helpers that the converted scripts call (Boo.Lang.Runtime,
// UnityScript.Lang, UnityBuiltins): no registry serves them.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's "+": text when either side is a string, else a sum.</summary>
        public static object op_Addition(object a, object b)
        {
            if (a is string || b is string) return Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture);
            if (a is int ia && b is int ib) return ia + ib;
            return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
        }

        public static string op_Addition(string a, object b) => a + Convert.ToString(b, CultureInfo.InvariantCulture);
        public static string op_Addition(object a, string b) => Convert.ToString(a, CultureInfo.InvariantCulture) + b;
        public static string op_Addition(string a, string b) => a + b;
    }
}

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(Array array) => array.Length;
    }
}

public static class UnityBuiltins
{
    /// <summary>UnityScript's parseInt of a number: its whole part.</summary>
    public static int parseInt(float value) => (int)value;
    public static int parseInt(double value) => (int)value;
    public static int parseInt(string value) => int.Parse(value, CultureInfo.InvariantCulture);
}
