/*
 * One static ObjectPool per element type lends out List<T> objects, and the pool's callback clears
 * each list, so ModifiedShadow reuses vertex lists across mesh rebuilds.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UnityEngine.UIのままだと、Listが必要な部分でエラーが出るので
/// 一部具のみ移植
/// </summary>

internal static class ListPool<T>
{
    // Object pool to avoid allocations.
    static private readonly ObjectPool<List<T>> s_ListPool = new ObjectPool<List<T>>(null, l => l.Clear());

    static public List<T> Get()
    {
        return s_ListPool.Get();
    }

    static public void Release(List<T> toRelease)
    {
        s_ListPool.Release(toRelease);
    }
}
