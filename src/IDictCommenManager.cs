/*
 * Requests dictionary data by type id and hands the result to the supplied callback.
 */
using UnityEngine;

public interface IDictCommenManager
{
    void getDictCommen(uint typeId, ValbeRo.OnRecDictCommenFunc func);
}
