/*
 * Declares shared TextMesh Pro enums for masking, tag value kinds, tween events and caret side,
 * along with small structs for page bounds, sprite indices and tag spans.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace TMPro
{
    public enum MaskingTypes { MaskOff = 0, MaskHard = 1, MaskSoft = 2 }

    public enum MaskingOffsetMode { Percentage, Pixel }

    /// <summary>
    /// Flags lets tag value kinds combine bitwise, with None as zero.
    /// </summary>
    [Flags]
    public enum TagType { None = 0x0, NumericalValue = 0x1, StringValue = 0x2, ColorValue = 0x4 }

    public enum Compute_DistanceTransform_EventTypes { Processing, Completed }

    /// <summary>
    /// Structure used to store page rendering information.
    /// </summary>
    public struct TMP_PageInfo
    {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public float ascender;
        public float baseLine;
        public float descender;
    }

    /// <summary>
    /// Interfaced used to tween the inputs values of the 
    /// </summary>
    internal interface ITweenValue
    {
        void TweenValue(float floatPercentage);
        bool ignoreTimeScale { get; }
        float duration { get; }
        bool ValidTarget();
    }

    public enum CaretPosition { None, Left, Right }

    public struct TMP_SpriteInfo
    {
        public int spriteIndex;
        public int characterIndex;
        public int vertexIndex;
    }

    public struct TagAttribute
    {
        public int startIndex;
        public int length;
        public int hashCode;
    }
}
