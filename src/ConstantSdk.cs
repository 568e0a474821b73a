/*
 * Holds the one shared SDKControl that scenes read. splControl assigns it at startup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

using SDK.Api;
using SDK.Common;


public class ConstantSdk
{

    public static SDKControl sdkControl = null;


}
