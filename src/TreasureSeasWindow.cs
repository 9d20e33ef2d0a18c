/*
 * A window that lists treasure-sea categories as toggle buttons. On start it registers for the
 * title event, shows the wait overlay and asks the manager for titles. When the event arrives it
 * hides the overlay and builds the list from the data module, reusing existing grid children
 * before it instantiates more copies of the prefab. Each button joins one toggle group and shares
 * one detail page. On release the module's cached data is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using System.Runtime.CompilerServices;

public class TreasureSeasWindow : WindowBase
{
    private QWButton _btnDetails;
    private ToggleGroup _toggleGroup;
    private Transform _transformGrid;
    private GameObject _prefab;
    private TreasureSeaInfo _treasurePage;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TreasureSeasWindow()
    { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        base.onAwake();
        _btnDetails = UITools.findChild<QWButton>(_window, "TreasureSea/Bg/btnDetails");
        _toggleGroup = UITools.findChild<ToggleGroup>(_window, "ToggleList");
        _transformGrid = UITools.findChild<Transform>(_window, "ToggleList/Viewport/Content");
        _prefab = ResourceManager.instance.getResource<GameObject>("UIItem/ToggTreasureSeaButton");
        _treasurePage = _window.FindChild<TreasureSeaInfo>("TreasureSea");
        _btnDetails.onClickFunc = OnHelpClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        base.onStart();
        // The handler is registered before the request, so a reply sent during ReqTitles still
        // reaches it.
        register(Event_UI.recvTreasureToggleTitle, ShowTreasureToggleButton);

        WaitWindow.instance.show();
        // The overlay shown above stays up until ShowTreasureToggleButton hides it.
        TreasureSeasManager.instance.ReqTitles();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnHelpClick()
    {
        WindowManager.AddSubWindow<TreasureHelpPanel>(true, true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowTreasureToggleList()
    {
        TreasureToggleInfo[] infos = DataModule<DataTreasureSeas>.instance.GetToggleList();
        // With no entries the method returns at once; the caller has already hidden the overlay.
        if (infos == null || infos.Length == 0)
        {
            return;
        }
        TreasureToggleInfo info;
        GameObject treasureToggleGo;
        TreasureButton treasureBtn;
        // childIndex counts only the entries that are not null, apart from i, so skipped entries
        // leave no gap among the grid children.
        int childIndex = 0;
        for (int i = 0; i < infos.Length; i++)
        {
            info = infos[i];
            if (info == null)
            {
                continue;
            }
            // Example: with 3 children and 5 entries, children 0 to 2 are reused and two new
            // copies are instantiated.
            if (childIndex >= _transformGrid.childCount)
            {
                treasureToggleGo = GameObject.Instantiate(_prefab, _transformGrid);
                treasureToggleGo.transform.localPosition = Vector3.zero;
                treasureToggleGo.transform.localScale = Vector3.one;
            }
            else
            {
                treasureToggleGo = _transformGrid.GetChild(childIndex).gameObject;
            }
            // Reused children may be inactive, so each one used is activated explicitly.
            treasureToggleGo.SetActive(true);

            treasureBtn = treasureToggleGo.GetComponent<TreasureButton>();
            if (treasureBtn == null)
            {
                treasureBtn = treasureToggleGo.GetComponent<TreasureButton>();
            }
            // The shared group lets only one category toggle stay on at a time.
            treasureBtn.toggleGroup = _toggleGroup;
            treasureBtn.Init(info, _treasurePage);
            // This tests the array slot, not childIndex, so if infos[0] is null no button is
            // switched on.
            if (i == 0)
            {
                treasureBtn.SetOn();
            }
            childIndex++;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowTreasureToggleButton(int nEvent, object param)
    {
        WaitWindow.instance.hide();
        ShowTreasureToggleList();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onRelease()
    {
        base.onRelease();
        // Clearing only when an instance exists avoids creating the module merely to empty it.
        if (DataModule<DataTreasureSeas>.isCreatedInstance())
        {
            DataModule<DataTreasureSeas>.instance.clear();
        }
    }
}
