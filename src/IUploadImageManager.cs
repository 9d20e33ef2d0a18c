/*
 * Starts an image upload from the source type the caller picks.
 */
using ValbeRo;
using QWData;

public interface IUploadImageManager
{
    void begin(UploadImageManager.SourceType type);
}
