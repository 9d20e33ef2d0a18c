// Stand-in for ThinksquirrelSoftware.Utilities.CameraShake (Thinksquirrel Camera Shake plug-in): Shake() moves and turns the transform of every enabled shaker's camera object out and back over the frames, a few decaying times, then puts it back where it was.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
    public class CameraShake : MonoBehaviour
    {
        [SerializeField] private int numberOfShakes = 2;
        [SerializeField] private Vector3 shakeAmount = Vector3.one;
        [SerializeField] private Vector3 rotationAmount = Vector3.one;
        [SerializeField] private float distance = 0.1f;
        [SerializeField] private float speed = 10f;    // shakes per second
        [SerializeField] private float decay = 0.2f;   // share of the size lost after each shake

        private static readonly List<CameraShake> s_Shakers = new List<CameraShake>();
        private Coroutine m_Shake;
        private Vector3 m_RestPosition;
        private Quaternion m_RestRotation;

        public static void Shake()
        {
            foreach (CameraShake shaker in s_Shakers.ToArray()) shaker.StartShake();
        }

        private void OnEnable() { if (!s_Shakers.Contains(this)) s_Shakers.Add(this); }

        private void OnDisable()
        {
            s_Shakers.Remove(this);
            if (m_Shake != null) { StopCoroutine(m_Shake); Rest(); }
        }

        private void StartShake()
        {
            if (m_Shake != null) StopCoroutine(m_Shake);
            else { m_RestPosition = transform.localPosition; m_RestRotation = transform.localRotation; }
            m_Shake = StartCoroutine(DoShake());
        }

        private IEnumerator DoShake()
        {
            float size = distance;
            for (int i = 0; i < numberOfShakes; i++)
            {
                Vector3 move = Vector3.Scale(shakeAmount, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * size;
                Vector3 turn = Vector3.Scale(rotationAmount, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * (size * 10f);
                for (float t = 0f; t < 1f; t += Time.deltaTime * speed)
                {
                    float k = Mathf.Sin(t * 180f * Mathf.Deg2Rad);
                    transform.localPosition = m_RestPosition + move * k;
                    transform.localRotation = m_RestRotation * Quaternion.Euler(turn * k);
                    yield return null;
                }
                size *= 1f - decay;
            }
            Rest();
        }

        private void Rest()
        {
            transform.localPosition = m_RestPosition;
            transform.localRotation = m_RestRotation;
            m_Shake = null;
        }
    }
}
