/*
 * Checks that ArrayExt.RemoveAt shrinks the array through its ref argument and leaves it as it is
 * for an index out of range or an empty array, and that Sort and Contains work on a string array.
 */
using System;
using com.ootii.Collections;
using Xunit;

// The engine stand-in is static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ArrayExtTests
{
    [Fact]
    public void RemoveAtTakesOutOneItemAndLeavesBadIndexesAlone()
    {
        int[] items = { 1, 2, 3, 4, 5 };
        ArrayExt.RemoveAt(ref items, 0);
        Assert.Equal(new[] { 2, 3, 4, 5 }, items);
        ArrayExt.RemoveAt(ref items, 1);
        Assert.Equal(new[] { 2, 4, 5 }, items);
        ArrayExt.RemoveAt(ref items, 2);
        Assert.Equal(new[] { 2, 4 }, items);
        // Index 2 is now one past the end of {2, 4}, so this call and the one with -1 change
        // nothing.
        ArrayExt.RemoveAt(ref items, 2);
        ArrayExt.RemoveAt(ref items, -1);
        Assert.Equal(new[] { 2, 4 }, items);
        int[] empty = new int[0];
        ArrayExt.RemoveAt(ref empty, 0);
        Assert.Empty(empty);
    }

    [Fact]
    public void SortAndContains()
    {
        string[] names = { "c", "a", "b" };
        names.Sort((a, b) => string.CompareOrdinal(a, b));
        Assert.Equal(new[] { "a", "b", "c" }, names);
        Assert.True(names.Contains("b"));
        Assert.False(names.Contains("d"));
    }
}
