// Stand-in for UnityEngine.Camera and RectTransformUtility (Unity engine): nothing is rendered; a camera keeps Unity's default projection (perspective, 60 degrees, or orthographic of size 5) and viewport rect, and converts points between world and screen space from its transform, projection and Screen's size as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        private Rect m_Rect = new Rect(0f, 0f, 1f, 1f);

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;

        // The viewport rectangle, in 0..1 of the screen; Unity clips it to the screen.
        public Rect rect
        {
            get { return m_Rect; }
            set
            {
                float x0 = Mathf.Clamp01(value.x), y0 = Mathf.Clamp01(value.y);
                float x1 = Mathf.Clamp01(value.x + value.width), y1 = Mathf.Clamp01(value.y + value.height);
                m_Rect = new Rect(x0, y0, Math.Max(0f, x1 - x0), Math.Max(0f, y1 - y0));
            }
        }

        // The enabled cameras on active objects.
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (GameObject go in Runtime.AllLiveObjects())
                {
                    if (!go.activeInHierarchy) continue;
                    foreach (Component c in go.m_Components)
                        if (c is Camera && !c.m_Destroyed && ((Camera)c).enabled) list.Add((Camera)c);
                }
                return list.ToArray();
            }
        }
        public static int allCamerasCount { get { return allCameras.Length; } }

        private Rect PixelRect { get { return new Rect(m_Rect.x * Screen.width, m_Rect.y * Screen.height, m_Rect.width * Screen.width, m_Rect.height * Screen.height); } }
        private float Aspect { get { Rect p = PixelRect; return p.height > 0f ? p.width / p.height : 1f; } }
        // Half the view's height at distance 1 (perspective) or in world units (orthographic).
        private float HalfHeight(float depth) { return orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

        // x and y in pixels, z the distance in front of the camera in world units.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Rect p = PixelRect;
            float hh = HalfHeight(v.z), hw = hh * Aspect;
            float nx = hh == 0f ? 0f : v.x / hw, ny = hh == 0f ? 0f : v.y / hh;
            return new Vector3(p.x + (nx + 1f) * 0.5f * p.width, p.y + (ny + 1f) * 0.5f * p.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Rect p = PixelRect;
            float nx = p.width > 0f ? (position.x - p.x) / p.width * 2f - 1f : 0f;
            float ny = p.height > 0f ? (position.y - p.y) / p.height * 2f - 1f : 0f;
            float hh = HalfHeight(position.z);
            return transform.position + transform.rotation * new Vector3(nx * hh * Aspect, ny * hh, position.z);
        }

        // The ray through a screen point: from the near plane, along the view.
        internal void ScreenRay(Vector2 screen, out Vector3 origin, out Vector3 direction)
        {
            origin = ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane));
            direction = orthographic ? transform.rotation * new Vector3(0f, 0f, 1f) : (origin - transform.position).normalized;
        }
    }

    public static class RectTransformUtility
    {
        // Where the ray through the screen point meets the rectangle's plane, in the rectangle's local space;
        // a null camera is a screen-space overlay canvas, where screen and world coincide.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 origin, direction;
            if (cam != null) cam.ScreenRay(screenPoint, out origin, out direction);
            else { origin = new Vector3(screenPoint.x, screenPoint.y, -100f); direction = new Vector3(0f, 0f, 1f); }
            Vector3 normal = rect.rotation * new Vector3(0f, 0f, -1f);
            float along = Vector3.Dot(direction, normal);
            if (Math.Abs(along) < 1E-06f) return false;
            float enter = Vector3.Dot(rect.position - origin, normal) / along;
            if (enter <= 0f) return false;
            localPoint = rect.InverseTransformPoint(origin + direction * enter);
            return true;
        }
    }
}
