using System;
using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Type of Native Ad.
    public enum NativeAdType
    {
        /// <summary>
        /// Custom template is the only native ad type defined here.
        /// </summary>
        CustomTemplate,
    }
}
