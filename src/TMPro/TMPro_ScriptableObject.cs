/*
 * Declares whether a text element is a character or a sprite, and the interface text elements
 * implement.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.TextCore;

namespace TMPro
{
    public enum TMP_TextElementType { Character, Sprite }

    public interface ITextElement
    {
        int GetInstanceID();

        Material sharedMaterial { get; }

        void Rebuild(UnityEngine.UI.CanvasUpdate update);
    }
}
