/*
 * Window offering three ways to choose a head picture: the camera and photo-library buttons start
 * UploadImageManager with the matching source type, while the system button opens
 * SystemHeadSelectPanel as a sub-window.
 */
using ValbeRo;
using UnityEngine;

public class HeadSelectPanel : WindowBase
{
    private QWButton btnCamera;
    private QWButton btnPhotoLib;
    private QWButton btnSystem;

    #region 生命周期

    protected override void onAwake()
    {
        base.onAwake();

        // Buttons are found by path under the window's transform and given their click handlers
        // once, at awake.
        btnCamera = UITools.findChild<QWButton>(_transform, "window/Camera");
        btnPhotoLib = UITools.findChild<QWButton>(_transform, "window/PhotoLib");
        btnSystem = UITools.findChild<QWButton>(_transform, "window/System");

        btnCamera.onClickFunc = onCameraClick;
        btnPhotoLib.onClickFunc = onPhotoLibClick;
        btnSystem.onClickFunc = onSystemClick;
    }

    protected override void onShow()
    {
        base.onShow();
    }

    #endregion 生命周期

    private void onCameraClick()
    {
        UploadImageManager.instance.begin(UploadImageManager.SourceType.Camera);
    }

    private void onPhotoLibClick()
    {
        UploadImageManager.instance.begin(UploadImageManager.SourceType.PhotosLibrary);
    }

    private void onSystemClick()
    {
        WindowManager.AddSubWindow<SystemHeadSelectPanel>(true);
    }
}
