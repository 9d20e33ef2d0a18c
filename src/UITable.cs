/*
 * Lays out a list of cells under a ScrollRect and shows only the cells that fall inside the
 * viewport. ShowTable creates one UITableItemContainer per data object, either rebuilding every
 * cell or reusing existing children, and stores each container in a dictionary keyed by its
 * sibling index. Each scroll change calls onDrag. It compares the content position with the
 * previous one and walks forward or backward from the last visible range, calling show on cells
 * that canShow accepts and clear on cells that have left. _minIndex and _maxIndex carry that range
 * between calls, and both being zero means it must be rebuilt by a full scan.
 */
using ValbeRo;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UITable : QWMonoBehaviour
{
    private string _prefabName;
    private string _prefabPath;
    private RectTransform _transRect;
    private Vector2 _tableSize;
    private Vector2 _cellSize;
    private Vector2 _prePos = Vector2.zero;
    private int _minIndex;
    private int _maxIndex;
    public ScrollRect scrollRect;

    private Dictionary<int, UITableItemContainer> _itemList =
        new Dictionary<int, UITableItemContainer>();

    private void Awake()
    {
        _transRect = gameObject.GetComponent<RectTransform>();
        // The parent's rect acts as the viewport, and its width and height become _tableSize, the
        // area every cell tests itself against.
        RectTransform rt = _transRect.parent.GetComponent<RectTransform>();
        if (scrollRect == null)
        {
            scrollRect = gameObject.GetComponentInParent<ScrollRect>();
        }
        if (scrollRect != null)
        {
            scrollRect.onValueChanged.AddListener(onScrollValueChanged);
        }
        _tableSize = rt.sizeDelta;
        _tableSize.x = rt.rect.width;
        _tableSize.y = rt.rect.height;
        // Cell size comes from a GridLayoutGroup on this object; without one it stays zero.
        GridLayoutGroup gridLayoutGroup = _transRect.GetComponent<GridLayoutGroup>();
        if (gridLayoutGroup != null)
        {
            _cellSize = gridLayoutGroup.cellSize;
        }
    }

    void Start()
    {
        
    }

    public void SetItemPrefab(string path, string name)
    {
        _prefabPath = path;
        _prefabName = name;
    }

    private void AddItem( object data)
    {
        GameObject cell = new GameObject(_prefabName);
        cell.layer = _transRect.gameObject.layer;
        RectTransform cellRect = cell.AddComponent<RectTransform>();
        cellRect.SetParent(_transRect);
        cellRect.SetAsLastSibling();
        cellRect.anchorMin = Vector2.zero;
        cellRect.anchorMax = Vector2.one;
        cellRect.pivot = new Vector2(0.5f, 0.5f);
        cellRect.localScale = Vector3.one;
        
        UITableItemContainer itemBase = cell.AddComponent<UITableItemContainer>();
        itemBase.data = data;
        itemBase.prefabPath = _prefabPath;
        itemBase.size = _cellSize;
        // Keying by sibling index makes dictionary keys match the child indices used by
        // ModifyItem, RemoveItem and the visibility walks.
        _itemList[cell.transform.GetSiblingIndex()] = itemBase;
    }

    private void ModifyItem(int index, object data)
    {
        Transform child = _transRect.GetChild(index);
        if (child.IsNullOrDestroyed())
        {
            return;
        }
        UITableItemContainer itemBase = child.gameObject.GetComponent<UITableItemContainer>();

        if (itemBase.IsNullOrDestroyed())
        {
            return;
        }
        // Clearing before the data swap lets the container redraw for the new object.
        itemBase.clear();
        itemBase.data = data;
        itemBase.show();
    }
    
    private void RemoveItem(int index)
    {
        _itemList.Remove(index);
        // Destroy is deferred to the end of the frame, so this child still occupies index i and
        // later indices in the same loop stay valid.
        Destroy(_transRect.GetChild(index).gameObject);
    }

    public void ShowTable(object[] data, bool userCacheItem = false)
    {
        if (data == null)
        {
            return;
        }
        if (data.Length == 0)
        {
            Clear();
            return;
        }

        // Cached mode reuses children in place. With 5 children and 3 data items, cells 0 to 2 are
        // modified and 3 to 4 removed; with 3 children and 5 items, cells 0 to 2 are modified and
        // 3 to 4 added. No visibility pass is started here.
        if (userCacheItem)
        {
            int dataLen = data.Length;
            int childCount = _transRect.childCount;
            if (dataLen >= childCount)
            {
                for (int i = 0; i < dataLen; ++i)
                {
                    if (i < childCount)
                    {
                        ModifyItem(i, data[i]);
                    }
                    else
                    {
                        AddItem(data[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < childCount; ++i)
                {
                    if (i < dataLen)
                    {
                        ModifyItem(i, data[i]);
                    }
                    else
                    {
                        RemoveItem(i);
                    }
                }

                // Zero indices make the next onDrag rescan visibility from the first cell.
                _maxIndex = 0;
                _minIndex = 0;
            }
            return;
        }
        
        Clear();

        for (int i = 0; i < data.Length; ++i)
        {
            AddItem( data[i]);
        }
        
        // The first visibility pass waits for the end of the frame, after the new cells have gone
        // through that frame's layout.
        StartCoroutine(Show());
    }   
    
    private IEnumerator Show()
    {
        yield return new WaitForEndOfFrame();
        
        onDrag();
    }

    public void Clear()
    {
        foreach (var kv in _itemList)
        {
            kv.Value.release();
            // DestroyImmediate removes the children at once, so cells added right after Clear get
            // sibling indices from zero that match their dictionary keys.
            DestroyImmediate(kv.Value.gameObject);
        }
        _maxIndex = 0;
        _minIndex = 0;
        _itemList.Clear();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Clear();

        // The pool for this prefab path is released only if a PoolManager instance has been
        // created.
        if (MonoManagerBase<PoolManager, IPoolManager>.isCreatedInstance())
        {
            PoolManager.instance.releasePool(_prefabPath);
        }
    }   

    public void onDrag()
    {
        // Both indices at zero mean no visible range is known, so InitList scans from the first
        // cell.
        if (_minIndex == 0 && _maxIndex == 0)
        {
            InitList();
        }
        else
        {
            Vector2 pos = _transRect.anchoredPosition;
            float dx = pos.x - _prePos.x;
            float dy = pos.y - _prePos.y;
            // Content moving left or up brings later cells into view. For example, a previous
            // position of (0, 100) and a current one of (0, 250) give dy = 150, so goTail walks
            // forward from _minIndex; otherwise goHeader walks backward from _maxIndex.
            if (dx < 0 || dy > 0)
            {
                goTail();
            }
            else
            {
                goHeader();
            }
        }
        _prePos = new Vector2(_transRect.anchoredPosition.x, _transRect.anchoredPosition.y);
    }

    private void InitList()
    {
        UITableItemContainer firstItem = null;
        int minIndex = 0;
        int lastVisbleIndex = 0;
        for (int i = 0, count = _transRect.childCount; i < count; i++)
        {
            UITableItemContainer item = getItem(i);
            if (item == null)
            {
                continue;
            }
            // Cells before the visible run are skipped, and the first hidden cell after it ends
            // the scan, because the visible cells form one contiguous run.
            if (!item.canShow(_transRect.anchoredPosition, _tableSize))
            {
                if (firstItem != null)
                {
                    break;
                }
                continue;
            }
            if (firstItem == null)
            {
                minIndex = i;
                firstItem = item;
            }
            lastVisbleIndex = i;
            item.show();
        }
        _maxIndex = lastVisbleIndex;
        _minIndex = minIndex;
    }

    private void goTail()
    {
        // -1 marks that no visible cell has been found yet; if none is found, both indices end as
        // -1.
        int first = -1;
        int lastVisbleIndex = -1;
        for (int i = _minIndex, count = _transRect.childCount; i < count; i++)
        {
            UITableItemContainer item = getItem(i);
            if (item == null)
            {
                continue;
            }
            if (!item.canShow(_transRect.anchoredPosition, _tableSize))
            {
                // Cells that have scrolled out are cleared, so only cells near the viewport keep
                // shown content.
                item.clear();
                if (first >= 0)
                {
                    break;
                }
                continue;
            }
            if (first == -1)
            {
                first = i;
            }
            lastVisbleIndex = i;
            item.show();
        }
        _minIndex = first;
        _maxIndex = lastVisbleIndex;
    }

    private void goHeader()
    {
        int min = -1;
        int last = -1;
        // Walks from the last visible index down to zero, so last is the first visible cell met
        // and min is the lowest one.
        for (int i = _maxIndex; i >= 0; i--)
        {
            UITableItemContainer item = getItem(i);
            if (item == null)
            {
                continue;
            }
            if (!item.canShow(_transRect.anchoredPosition, _tableSize))
            {
                item.clear();
                if (last >= 0)
                {
                    break;
                }
                continue;
            }
            if (last == -1)
            {
                last = i;
            }
            min = i;
            item.show();
        }
        _minIndex = min;
        _maxIndex = last;
    }

    private UITableItemContainer getItem(int index)
    {
        // Indices missing from _itemList give null, and every walk skips them.
        if (!_itemList.ContainsKey(index))
        {
            return null;
        }
        return _itemList[index];
    }

    void onScrollValueChanged(Vector2 position)
    {
        onDrag();       
    }
}
