// Stand-in for Unity's maths, screen, camera, sprites, 2D physics and touch input: no renderer, only the geometry the game reads.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Rect
    {
        public float width, height;
    }

    // Set by the host.
    public static class Screen
    {
        public static int width, height;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault();

        // The orthographic view is 2 × orthographicSize world units high over Screen.height pixels, centred on the camera.
        float unitsPerPixel => 2 * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            transform.position.x + (p.x - Screen.width / 2f) * unitsPerPixel,
            transform.position.y + (p.y - Screen.height / 2f) * unitsPerPixel,
            transform.position.z + p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            (p.x - transform.position.x) / unitsPerPixel + Screen.width / 2f,
            (p.y - transform.position.y) / unitsPerPixel + Screen.height / 2f,
            p.z - transform.position.z);
    }

    public class Material : Object { }

    // Its rect is in pixels.
    public class Sprite : Object
    {
        public Rect rect;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    // Covers its object's sprite at 100 pixels per unit, times the object's scale.
    public class BoxCollider2D : Behaviour
    {
        internal bool Covers(Vector2 point)
        {
            Rect size = GetComponent<SpriteRenderer>().sprite.rect;
            return Math.Abs(point.x - transform.position.x) <= size.width / 200 * transform.localScale.x
                && Math.Abs(point.y - transform.position.y) <= size.height / 200 * transform.localScale.y;
        }
    }

    public struct RaycastHit2D
    {
        public Transform transform;

        public static implicit operator bool(RaycastHit2D hit) => hit.transform != null;
    }

    public static class Physics2D
    {
        // With Vector2.zero as direction, the ray hits the active collider under the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { transform = Object.FindObjectsOfType<BoxCollider2D>().FirstOrDefault(c => c.Covers(origin))?.transform };
    }

    // The host sets a touch for one frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }
}
