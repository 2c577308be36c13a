/*
 * Tests an ordered map: one test fills it in shuffled order, removes half its keys and checks
 * lookups and in-order enumeration. The other checks that unique keys replace values and that
 * duplicate keys enumerate in insert order.
 */
using System;
using System.Collections.Generic;
using EltaDor.Collections;
using Xunit;

namespace EltaDor.Tests
{
    public class TreeMapTests
    {
        [Fact]
        public void KeepsKeysOrderedAndFoundAcrossSplitsAndMerges()
        {
            TreeMap map = new TreeMap();
            // The fixed seed makes the shuffled insertion order the same on every run.
            Random random = new Random(7);
            List<int> keys = new List<int>();
            for (int i = 0; i < 1000; i++)
                keys.Insert(random.Next(keys.Count + 1), i);
            foreach (int key in keys)
                map.Add(key, "v" + key);
            for (int key = 0; key < 1000; key += 2)
                map.Remove(key);

            Assert.Equal(500, map.Count);
            Assert.Null(map.Get(500));
            Assert.Equal("v501", map.Get(501));
            // With false, the missing key 502 yields the value of the next larger key, 503.
            Assert.Equal("v503", map.Get(502, false));
            int expected = 1;
            TreeMap.Enumerator entries = map.GetTMEnumerator();
            while (entries.MoveNext())
            {
                Assert.Equal(expected, entries.Key);
                expected += 2;
            }
            // Stepping by two from 1 over the 500 odd keys ends at 1001, so every remaining key
            // was enumerated.
            Assert.Equal(1001, expected);
        }

        [Fact]
        public void UniqueKeysReplaceWhileDuplicateKeysFollowInInsertOrder()
        {
            TreeMap unique = new TreeMap(true);
            unique.Add("NSE!22", 1);
            Assert.Equal(1, unique.AddAndReturnOldValue("NSE!22", 2));
            Assert.Equal(1, unique.Count);
            Assert.Equal(2, unique.Get("NSE!22"));

            TreeMap duplicates = new TreeMap();
            duplicates.Add("NSE!22", "first");
            duplicates.Add("BSE!7", "other");
            duplicates.Add("NSE!22", "second");
            TreeMap.Enumerator entries = duplicates.GetTMEnumeratorAt("NSE!22", true);
            // The enumerator starts on the first match, so Value is readable before MoveNext.
            Assert.Equal("first", entries.Value);
            Assert.True(entries.MoveNext());
            Assert.Equal("second", entries.Value);
            Assert.False(entries.MoveNext());
        }
    }
}
