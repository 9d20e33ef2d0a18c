/*
 * Service info contract with a single request method.
 */
using UnityEngine;

public interface IServiceManager
{
    void ReqServiceInfo();
}
