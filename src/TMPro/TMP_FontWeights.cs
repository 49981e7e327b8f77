/*
 * Serializable pair of font assets, one regular and one italic.
 */
using System;


namespace TMPro
{
    [Serializable]
    public struct TMP_FontWeights
    {
        public TMP_FontAsset regularTypeface;

        public TMP_FontAsset italicTypeface;
    }
}
