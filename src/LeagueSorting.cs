/*
 * Orders entries by total strength, so sorting a list of them puts weaker totals before stronger
 * ones.
 */
using System;
using UnityEngine;

public class LeagueSorting : IComparable<LeagueSorting>
{

    public int totalstrength;

    // Use this for initialization
    public LeagueSorting(int TotalStrength)
    {
        totalstrength = TotalStrength;
    }

    public int CompareTo(LeagueSorting other)
    {
        if (other == null)
        {
            // Null counts as smaller, so nulls sort first.
            return 1;
        }

        return totalstrength - other.totalstrength; ;
    }
}
