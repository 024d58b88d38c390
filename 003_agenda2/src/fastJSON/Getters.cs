/*
 * Pairs a Name with a JSON.GenericGetter; both fields are public.
 */
using System.Reflection.Emit;

namespace fastJSON
{
    internal class Getters
    {
        public string Name;
        public JSON.GenericGetter Getter;
    }
}
