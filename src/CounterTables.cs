/*
 * Holds three static dictionaries that map string keys to integer counts, shared across the
 * assembly.
 */
using System.Collections.Generic;

class CounterTables {
    internal static System.Collections.Generic.Dictionary<string, int> PrimaryCounts;
    internal static System.Collections.Generic.Dictionary<string, int> DatabaseCounts;
    internal static System.Collections.Generic.Dictionary<string, int> SecondaryCounts;
}
