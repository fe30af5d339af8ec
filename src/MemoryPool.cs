using UnityEngine;

/// <summary>
/// Keeps inactive copies of one prefab and hands them out again, so spawned objects are reused
/// instead of instantiated and destroyed each time.
/// </summary>
public class MemoryPool
{
    GameObject[] items;

    /// <summary>
    /// Makes count inactive copies of the original.
    /// </summary>
    public void Create(GameObject original, int count)
    {
        items = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            items[i] = Object.Instantiate(original);
            items[i].SetActive(false);
        }
    }

    /// <summary>
    /// Activates a free copy and returns it; null when every copy is in use.
    /// </summary>
    public GameObject NewItem()
    {
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i] && !items[i].activeSelf)
            {
                items[i].SetActive(true);
                return items[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Deactivates the copy, which frees it for the next NewItem.
    /// </summary>
    public void RemoveItem(GameObject item)
    {
        item.SetActive(false);
    }

    public void Dispose()
    {
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i])
                Object.Destroy(items[i]);
        }
    }
}
