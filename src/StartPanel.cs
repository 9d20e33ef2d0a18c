/*
 * Shows start-up status and download progress, driven by Event_START events registered in Awake.
 * Init and Finish set status messages. DownStart stores the total count and reveals the slider,
 * and each Downloading event reports a completed count against that total. Start and the Finish
 * handler each call MainController.StartGame.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;
using System;

public class StartPanel : QWMonoBehaviour
{
    private Text _status;
    private Slider _download;
    private int _downCount;

    void Awake()
    {
        _status = _transform.FindChild<Text>("Status");
        _download = _transform.FindChild<Slider>("DownloadSlider");

        register(Event_START.Init, onInit);
        register(Event_START.DownStart, onDownStart);
        register(Event_START.Downloading, onDownloading);
        register(Event_START.Finish, onFinish);

        // The slider is reset to zero and stays hidden until a DownStart event arrives.
        if (!SystemObjectEx.IsNullOrDestroyed(_download)) {
            _download.value = 0;
            _download.gameObject.SetActive(false);
        }
    }

    void Start()
    {
        MainController.instance.StartGame();
    }

    void onInit(int id, object param)
    {
        SetMessage(ValbeRo.LanguageManager.getValue(171030009));
    }

    void onDownStart(int id, object param)
    {
        // The total has to arrive before any Downloading event, because onDownloading divides by
        // this stored count.
        _downCount = Convert.ToInt32(param);
        _download.gameObject.SetActive(true);
        SetProgress(0, _downCount);
    }

    void SetProgress(int doneCount, int totalCount)
    {
        float done = doneCount * 1.0f;
        float total = totalCount * 1.0f;
        SetMessage(string.Format(ValbeRo.LanguageManager.getValue(171030008), doneCount, totalCount));
        // The slider value is the fraction done; for example, 3 of 12 gives 0.25.
        _download.value = done / total;
    }

    void onDownloading(int id, object param)
    {
        int done = Convert.ToInt32(param);
        SetProgress(done, _downCount);
    }

    void onFinish(int id, object param)
    {
        SetMessage(ValbeRo.LanguageManager.getValue(171030007));
        MainController.instance.StartGame();
    }

    void SetMessage(string msg)
    {
        _status.text = msg;
    }
}
